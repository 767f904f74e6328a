/*
 * Confirmation screen for a payment made with points that keeps the base drawing of the
 * confirmation and buttons unchanged and adds two labels, bound to the view model's Amount and
 * PaymentDate in the same binding set after the base bindings.
 */
using CoreGraphics;
using Foundation;
using UIKit;
using PrisaLix.Mobile.iOS.Views.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ConfirmationPayWithPointsViewController : BaseConfirmPaymentViewController<ConfirmPayWithPointsViewModel>
    {
        protected override void DrawConfirmation() => base.DrawConfirmation();

        /// <summary>
        /// Created with the instance, so both labels exist before CreateBindings binds them.
        /// </summary>
        private readonly UILabel _pocConfirmationAmountLabel = new UILabel();
        private readonly UILabel _pocConfirmationDateLabel = new UILabel();

        protected override void DrawButtons() => base.DrawButtons();

        protected override void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<ConfirmPayWithPointsViewModel>, ConfirmPayWithPointsViewModel> set)
        {
            base.CreateBindings(set);

            set.Bind(_pocConfirmationAmountLabel).To(vm => vm.Amount);
            set.Bind(_pocConfirmationDateLabel).To(vm => vm.PaymentDate);
        }
    }
}
