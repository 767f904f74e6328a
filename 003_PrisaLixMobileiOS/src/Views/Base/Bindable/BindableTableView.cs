/*
 * A UITableView that takes part in MvvmCross data binding: each constructor creates a binding
 * context and queues a reload for when a data context first arrives. Its rows come from an
 * MvxTableViewSource given through Source, and ItemsSource forwards to that source. Disposing
 * releases the binding context before the native view.
 */
using System;
using System.Collections;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.Attributes;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    public partial class BindableTableView : UITableView, IMvxBindable
    {
        IMvxBindingContext _bindingContext;

        public MvxTableViewSource Source
        {
            // Set-only and stored as DataSource, which ItemsSource then relies on, so set it
            // before ItemsSource.
            set => DataSource = value;
        }

        public IEnumerable ItemsSource
        {
            get => (DataSource as MvxTableViewSource)?.ItemsSource;
            // The getter yields null when DataSource is missing or of another type, but the setter
            // casts directly and throws in those cases.
            set => ((MvxTableViewSource) DataSource).ItemsSource = value;
        }

        public BindableTableView()
        {
            Initialize();
        }

        public BindableTableView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        protected BindableTableView(NSObjectFlag t) : base(t)
        {
            Initialize();
        }

        protected internal BindableTableView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        public BindableTableView(CGRect frame) : base(frame)
        {
            Initialize();
        }

        public BindableTableView(CGRect frame, UITableViewStyle style) : base(frame, style)
        {
            Initialize();
        }

        void Initialize()
        {
            this.CreateBindingContext();
            // DelayBind runs its action once DataContext is set, so the first reload happens when
            // binding data arrives rather than at construction.
            this.DelayBind(() =>
            {
                ReloadData();
            });
        }

        public IMvxBindingContext BindingContext
        {
            get => _bindingContext;
            set => _bindingContext = value;
        }

        protected sealed override void Dispose(bool disposing)
        {
            // Only a disposable binding context is disposed and cleared; base disposal runs after
            // it either way.
            var disposo = _bindingContext as System.IDisposable;
            if (disposo != null)
            {
                disposo.Dispose();
                BindingContext = null;
            }

            base.Dispose(disposing);
        }

        [MvxSetToNullAfterBinding]
        public object DataContext
        {
            // Both accessors go through BindingContext, which Dispose may set to null, so using
            // DataContext after disposal throws.
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }
}
