/*
 * Shows the biometrics signup screen as a cancel/confirm modal over BiometricsSignupViewModel,
 * with the live chat icon on. CreateBindings lets the base class make its bindings first, then
 * applies a binding set of its own that holds no bindings.
 */
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class BiometricsSignupViewController : CancelConfirmModalViewController<BiometricsSignupViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle = new AnnotatedTextStyles(
            fontSize: FontSizes.Small,
            color: UIKit.UIColor.GMCharcoalGray,
            alignment: UIKit.NSTextAlignment.Left);

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            var bindingSet = this.CreateBindingSet<BiometricsSignupViewController, BiometricsSignupViewModel>();

            bindingSet.Apply();
        }
    }
}
