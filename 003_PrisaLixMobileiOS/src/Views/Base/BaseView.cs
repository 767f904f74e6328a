/*
 * Base for bindable custom views. Initialize runs a fixed sequence: create the subviews, bind
 * them, set element ids, replace the view's own constraints with those from CreateConstraints, and
 * then configure appearance. The generic subclass exposes the binding DataContext as a typed view
 * model, which is null when the context is of another type.
 */
using Cirrious.FluentLayouts.Touch;
using Foundation;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    [Preserve(AllMembers = true)]
    public abstract partial class BaseView : MvxView, IBindableView
    {
        protected void Initialize()
        {
            CreateView();
            CreateBindings();
            CreateElementIds();

            // Clears the existing constraints and turns off autoresizing translation for the
            // subviews before CreateConstraints runs, so only the new constraints apply.
            RemoveConstraints(Constraints);
            this.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            CreateConstraints();

            // Puts the anchor point at the layer's origin, so transforms pivot on the top-left
            // corner.
            Layer.AnchorPoint = CoreGraphics.CGPoint.Empty;

            ConfigureAppearance();
        }

        protected virtual void CreateView()
        {
        }

        protected virtual void CreateBindings()
        {
        }

        protected virtual void CreateElementIds()
        {
        }

        protected virtual void CreateConstraints()
        {
        }

        public override void MovedToSuperview()
        {
            // On removal Superview is null, and no layout or constraint update is requested.
            if (Superview == null) return;

            SetNeedsLayout();
            SetNeedsUpdateConstraints();
        }
    }

    [Preserve(AllMembers = true)]
    public abstract class BaseView<TViewModel> : BaseView, IBindableView<TViewModel> where TViewModel : class
    {
        /// <summary>
        /// The view model is the binding DataContext.
        /// </summary>
        public TViewModel ViewModel { get => DataContext as TViewModel; set { DataContext = value; } }
    }
}
