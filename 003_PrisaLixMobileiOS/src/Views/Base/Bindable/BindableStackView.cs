/*
 * Makes a UIKit stack view act as an MvvmCross binding target. Every constructor creates a binding
 * context, DataContext reads and writes through that context, and disposing the view clears the
 * bindings before the base view is disposed.
 */
using System;
using Foundation;
using PrisaLix.Mobile.iOS.Controls;
using MvvmCross.Base;
using MvvmCross.Binding.Attributes;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using ObjCRuntime;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    public abstract class BindableStackView : UIStackView, IBindableStackView, IMvxBindable, IMvxBindingContextOwner, IMvxDataConsumer
    {
        #region Fields

        private IMvxBindingContext _bindingContext;

        #endregion

        #region Constructors

        /// <summary>
        /// Each of the six constructors calls Initialize, so BindingContext is set before any
        /// caller can touch DataContext, which dereferences it.
        /// </summary>
        public BindableStackView()
        {
            Initialize();
        }

        public BindableStackView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        protected BindableStackView(NSObjectFlag t) : base(t)
        {
            Initialize();
        }

        protected internal BindableStackView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        public BindableStackView(CoreGraphics.CGRect frame) : base(frame)
        {
            Initialize();
        }

        /// <summary>
        /// The context is created first, then each view is appended as an arranged subview in array
        /// order; a null array throws at the foreach.
        /// </summary>
        public BindableStackView(UIView[] views)
        {
            Initialize();
            foreach (var view in views)
                AddArrangedSubview(view);
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            this.CreateBindingContext();
        }

        #endregion

        #region Properties

        public IMvxBindingContext BindingContext
        {
            get => _bindingContext;
            set => _bindingContext = value;
        }

        [MvxSetToNullAfterBinding]
        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Sealed, so subclasses cannot skip clearing bindings. Bindings are cleared only on an
        /// explicit dispose, not when disposing is false.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ClearAllBindings();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
