/*
 * Base stack views that run a fixed setup sequence on construction: CreateView, CreateElementIds,
 * CreateConstraints, then CreateBindings, each an empty virtual hook for subclasses. The generic
 * form adds a write-only ViewModel that sets the binding DataContext.
 */
using System;
using Foundation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseStackView : BindableStackView
    {
        public BaseStackView()
        {
            Initialize();
        }

        public BaseStackView(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// This constructor and the handle constructor skip Initialize, so none of the hooks run
        /// for views created through them.
        /// </summary>
        protected BaseStackView(NSObjectFlag t)
            : base(t)
        {
        }

        protected internal BaseStackView(nint handle)
            : base(handle)
        {
        }

        public BaseStackView(CGRect frame)
            : base(frame)
        {
            Initialize();
        }

        public BaseStackView(UIView[] views)
            : base(views)
        {
            Initialize();
        }

        protected virtual void CreateView()
        {
        }

        protected virtual void CreateElementIds()
        {
        }

        protected virtual void CreateConstraints()
        {
        }

        protected virtual void CreateBindings()
        {
        }

        /// <summary>
        /// Called from the base constructors, so overrides run before a subclass's own constructor
        /// body and cannot depend on values that body assigns.
        /// </summary>
        private void Initialize()
        {
            CreateView();
            CreateElementIds();
            CreateConstraints();
            CreateBindings();
        }
    }

    public abstract partial class BaseStackView<TModel> : BaseStackView, IBindableStackView<TModel> where TModel : class
    {
        /// <summary>
        /// Write-only: assigning a model makes it the data context that bindings read from.
        /// </summary>
        public TModel ViewModel { set => DataContext = value; }

        /// <summary>
        /// Chains to the base constructor, which already calls Initialize, so the hooks run only
        /// once.
        /// </summary>
        public BaseStackView()
        {
        }

        public BaseStackView(NSCoder coder)
            : base(coder)
        {
        }

        protected BaseStackView(NSObjectFlag t)
            : base(t)
        {
        }

        protected internal BaseStackView(nint handle)
            : base(handle)
        {
        }

        public BaseStackView(CGRect frame)
            : base(frame)
        {
        }

        public BaseStackView(UIView[] views)
            : base(views)
        {
        }
    }
}
