/*
 * Adapts the shared review-payment screen for points payments. After the base draws its fields, it
 * hides the email title and field and adds the fields stack to the main content stack; after the
 * base draws its buttons, it adds the buttons stack. Terms, submit and cancel are bound with the
 * localized-string conversion.
 */
using System.Diagnostics.CodeAnalysis;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Base.Payment;
using PrisaLix.Mobile.iOS.Views.Custom.PaymentBreakdown;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ReviewPayWithPointsViewController : BaseReviewPaymentViewController<ReviewPayWithPointsViewModel>
    {
        protected sealed override void DrawFields()
        {
            base.DrawFields();

            // A points payment offers no email choice.
            _emailTitleLabel.Hidden = true;
            _emailTextField.Hidden = true;
            // AddArrangedSubview appends, so the fields stack comes before the buttons stack only
            // while DrawFields runs before DrawButtons.
            _mainContentStack.AddArrangedSubview(_fieldsStack);
        }

        protected sealed override void DrawButtons()
        {
            base.DrawButtons();
            _mainContentStack.AddArrangedSubview(_buttonsStack);
        }

        protected sealed override void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<ReviewPayWithPointsViewModel>, ReviewPayWithPointsViewModel> set)
        {
            base.CreateBindings(set);

            BindTermsOfService(set, Core.Constants.LocalizationConstants.Conversion.LocalizedString);
            BindSubmitPayment(set, Core.Constants.LocalizationConstants.Conversion.LocalizedString);
            BindCancelPayment(set, Core.Constants.LocalizationConstants.Conversion.LocalizedString);
        }
    }
}
