using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
#region Using Directives

using System.Web;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using Xamarin.Essentials;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Mail refund screen. It only sets its title, and everything else comes from the base class.
    /// </summary>
    public sealed class ProcessMailRefundViewModel : BaseProcessRefundViewModel
    {
        protected override sealed string TitleLocalizationResource => "ConfirmMailAddressPageTitle";

        public Services.CultureResourceProvider LocalizedStrings => Services.CultureResourceProvider.OtherProvider;

        /// <summary>
        /// A second street line is followed by a wider gap before the city and state.
        /// </summary>
        public bool DisplayMailingAddressStreet2LargerMarginBelow => !string.IsNullOrEmpty(ContactInfo?.AddressLine2);

        /// <summary>
        /// A cheque is mailed to the address on the account.
        /// </summary>
        public override ProcessRefundRequest CreateRefundRequest() => new ProcessRefundRequest
        {
            AccountNumber = RefundPaymentInformation.Refund.AccountNumber,
            RefundNumber = RefundPaymentInformation.Refund.RefundNumber,
            RefundAmount = RefundPaymentInformation.Refund.RefundAmount,
            PaymentMethod = RefundType.Mail
        };
    }
}
