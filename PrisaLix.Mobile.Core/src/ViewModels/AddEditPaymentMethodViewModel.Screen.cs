using PrisaLix.Mobile.Api.Enums;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class AddEditPaymentMethodViewModel
    {
        private IMvxCommand _visibilityCommand;

        /// <summary>
        /// Whether the account and routing numbers are shown as dots.
        /// </summary>
        public bool IsMasked
        {
            get => _isMasked;
            private set => SetProperty(ref _isMasked, value);
        }

        /// <summary>
        /// Shows the masked numbers, or masks them again.
        /// </summary>
        public IMvxCommand VisibilityCommand => _visibilityCommand ?? (_visibilityCommand = new MvxCommand(() => IsMasked = !IsMasked));

        /// <summary>
        /// Whether the method is a card rather than a bank account.
        /// </summary>
        public bool IsCreditCard => AccountType?.Value == PaymentMethodType.DebitCard || AccountType?.Value == PaymentMethodType.DEBIT_CARD;
    }
}
