using System;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Localization;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// What the payments tab shows besides the account state: the button texts, the account
    /// dropdown's open state and the automatic payment program's texts.
    /// </summary>
    public sealed partial class PaymentTypeTabViewModel
    {
        private bool _isDropdownOpen;
        private IMvxAsyncCommand _viewPaymentOptionsCommand;

        /// <summary>
        /// The account dropdown opened (true) or closed (false).
        /// </summary>
        public event EventHandler<bool> DropdownVisibilityChanged;

        /// <summary>
        /// The tab has an account to show.
        /// </summary>
        public bool IsDisplayReady => _selectedDropdownItem != null;

        /// <summary>
        /// The colour of the account card's vehicle badge: the app's icon colour.
        /// </summary>
        public System.Drawing.Color CardImageTintColor => Constants.Colors.Icon1;

        public string BankPaymentButtonTitle => Localizer.GetString("PaymentTab_BankPaymentTitle");

        /// <summary>
        /// No fee for a bank payment from an account that pays no fees (ShowNoFeeForBankPayment);
        /// read before an account is chosen, so it asks the selection itself.
        /// </summary>
        public string BankPaymentButtonSubtitle => _selectedDropdownItem?.Data?.PaysFees == false ? Localizer.GetString("PaymentTab_NoFee") : null;

        public string DebitPaymentButtonTitle => Localizer.GetString("PageTitles_DebitPayment");

        public string DebitPaymentButtonSubtitle => _selectedDropdownItem?.Data?.PaysFees == true ? Localizer.GetString("Text_DebitTransferFee") : null;

        public string SetUpAutoPayButtonTitle => Localizer.GetString("PageTitles_AutoPaySetUp");

        public string SetUpAutoPayButtonSubtitle => Localizer.GetString("ScheduleAutoPayText");

        public string ManageAutoPayButtonTitle => Localizer.GetString("PaymentTab_ManageAutoPayTitle");

        public string ManageAutoPayButtonSubtitle => Localizer.GetString("AutoPay_Header");

        public string PaymentScheduleButtonTitle => Localizer.GetString("AutopaySchedule_Title");

        public string PaymentScheduleButtonSubtitle => null;

        public string OtherPaymentOptionsButtonTitle => Localizer.GetString("Text_OtherPaymentOptions");

        public string EmptyStateChatNowButtonText => Localizer.GetString("ChatWithUs");

        /// <summary>
        /// The automatic payment program's heading, shown with its message.
        /// </summary>
        public string APPHeader => string.IsNullOrEmpty(APPMessage) ? null : Localizer.GetString("Text_APPHeading");

        /// <summary>
        /// Opens the other ways to pay (mail, phone, cash, credit card) for the selected account.
        /// </summary>
        public IMvxAsyncCommand ViewPaymentOptionsCommand => _viewPaymentOptionsCommand ??= new MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsViewModel, Account>(SelectedAccount));

        /// <summary>
        /// Opens the account dropdown when closed and closes it when open.
        /// </summary>
        public void OpenCloseDropDown()
        {
            _isDropdownOpen = !_isDropdownOpen;
            DropdownVisibilityChanged?.Invoke(this, _isDropdownOpen);
        }
    }
}
