/*
 * Adapts the shared payment-amount screen to paying with points. After the base draws its fields,
 * a maximum-available-amount label is bound; after the base draws its buttons, the terms field is
 * hidden. The confirm button's tap goes to ConfirmClickCommand, and the other-amount editor is
 * bound two-way to Amount under this screen's own text key.
 */
using System.Linq;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Converters;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base.Payment;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class PayWithPointsAmountViewController : BasePaymentAmountViewController<PayWithPointsAmountViewModel>
    {
        /// <summary>
        /// The text keys of this screen's labels.
        /// </summary>
        private const string MaxAvailableAmountLocalizationKey = "Text-RedeemUpToHeader";
        private const string OtherAmountLocalizationKey = "Text-RedeemAmountRange";
        private const string OtherAmountOverflowLocalizationKey = "ValidationText-PointsAmountMoreThanMax";

        protected sealed override void DrawFields()
        {
            base.DrawFields();

            // Binds through the base class's _paymentFieldsBindingSet instead of a set passed in.
            BindMaxAvailableAmount(_paymentFieldsBindingSet, PayWithPointsAmountViewController.MaxAvailableAmountLocalizationKey);
        }

        protected sealed override void DrawButtons()
        {
            base.DrawButtons();

            // The terms field from the base buttons stays in the layout but is hidden on this
            // screen.
            _termsTextField.Hidden = true;
        }

        protected sealed override void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<PayWithPointsAmountViewModel>, PayWithPointsAmountViewModel> set)
        {
            base.CreateBindings(set);

            set.Bind(_confirmButton).For(v => v.BindTap()).To(vm => vm.ConfirmClickCommand);
        }

        protected sealed override void BindOtherAmount(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<PayWithPointsAmountViewModel>, PayWithPointsAmountViewModel> set, string localizationId)
        {
            // The localizationId argument is not forwarded; base always receives
            // OtherAmountLocalizationKey here.
            base.BindOtherAmount(set, PayWithPointsAmountViewController.OtherAmountLocalizationKey);
            // The amount typed is the amount of points to pay with.
            set.Bind(_otherAmountRadio.Editor).For(v => v.Text).To(vm => vm.Amount).TwoWay();
        }

        #region bindings

        /// <summary>
        /// Builds the label's localized text and value binding through GetCurrentCenter and applies
        /// them with its own Apply call, separately from any set passed in.
        /// </summary>
        protected void BindMaxAvailableAmount(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<PayWithPointsAmountViewModel>, PayWithPointsAmountViewModel> set, string localizationId)
        {
            var c = GetCurrentCenter();

            c.Label(_maxAvailableAmountLabel)
             .WithLocalizedText(localizationId);
            c.Bounds(_maxAvailableAmountLabel)
             .To(vm => vm.MaxAvailableAmount).WithConversion(Mvx.IoCProvider.Resolve<StringFormatConverter>(), "-${0:F2}")
             .WithFallback("$--[caret]--")
             .For(x => x.LoadingIndicator)
             .WithConversion(Mvx.IoCProvider.Resolve<NullToHiddenConverter>())
             .ShimLabelToUITextView();

            c.Apply();
        }

        /// <summary>
        /// Passes the target view of the last MvxFluentBinding in _paymentFieldsBindingSet to
        /// SetOverflowMenu with the overflow text key. The set must hold such a binding, since
        /// LastOrDefault gives null when there is none.
        /// </summary>
        protected void BindMinAmount(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<PayWithPointsAmountViewModel>, PayWithPointsAmountViewModel> set, string localizationId)
        {
            base.SetOverflowMenu(_paymentFieldsBindingSet.Bindings.OfType<MvvmCross.Binding.BindingContext.MvxFluentBinding<PayWithPointsAmountViewModel>>().LastOrDefault().TargetView,
                                 customOverflowMenu: null, overflowMenuTitleLocalizationId: PayWithPointsAmountViewController.OtherAmountOverflowLocalizationKey);
        }

        #endregion
    }
}
