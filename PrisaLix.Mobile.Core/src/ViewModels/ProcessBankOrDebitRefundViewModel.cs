/*
 * Shows where an electronic refund will go, as a masked funding account and its account type, and
 * builds the refund request from RefundPaymentInformation.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
#region Using Directives

using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Models;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ProcessBankOrDebitRefundViewModel : BaseProcessRefundViewModel
    {
        #region Properties

        /// <summary>
        /// Only the last four characters of the funding account are shown, so 123456789 shows as
        /// 6789. Math.Max keeps shorter values whole, and a null account shows nothing after the
        /// stars.
        /// </summary>
        public string DisplayFundingAccount => $"{RefundPaymentInformation.Nickname} *** *** {RefundPaymentInformation.FundingAccount?.Substring(System.Math.Max(0, RefundPaymentInformation.FundingAccount.Length - 4))}";

        /// <summary>
        /// Only the exact text Checking picks the checking label; any other subtype, including
        /// null, shows the savings label.
        /// </summary>
        public string DisplayFundingAccountSubType =>
            RefundPaymentInformation.FundingAccountSubType == "Checking"
                ? GetTextFromResource("TermsOfRefundCheckingAccountTextResource")
                : GetTextFromResource("TermsOfRefundSavingsAccountTextResource");

        /// <summary>
        /// Both lines are charcoal; the account line is larger than the account type below it.
        /// </summary>
        public System.Drawing.Color TopHeaderTextColorState => System.Drawing.Color.FromArgb(0x3C, 0x3C, 0x3C);

        public float TopHeaderTextSize => 26;

        public System.Drawing.Color BottomValueTextColorState => System.Drawing.Color.FromArgb(0x3C, 0x3C, 0x3C);

        public float BottomValueTextSize => 20;

        #endregion

        protected override sealed string TitleLocalizationResource => "RefundPageTitle";

        /// <summary>
        /// The refund goes to the account the funding portal returned.
        /// </summary>
        public override ProcessRefundRequest CreateRefundRequest() => new ProcessRefundRequest
        {
            AccountNumber = RefundPaymentInformation.Refund.AccountNumber,
            RefundNumber = RefundPaymentInformation.Refund.RefundNumber,
            RefundAmount = RefundPaymentInformation.Refund.RefundAmount,
            PaymentMethod = RefundType.Electronic,
            SsoSessionKey = RefundPaymentInformation.SsoKey,
            SsoSessionStatus = RefundPaymentInformation.Status,
            SsoSessionStatusReason = RefundPaymentInformation.Reason,
            TokenId = RefundPaymentInformation.TokenId,
            MaskedAccountNumber = RefundPaymentInformation.FundingAccount,
            SingleUseIndicator = RefundPaymentInformation.SingleUse,
            CardExpirationDate = RefundPaymentInformation.ExpiryDate,
            AccountSubType = RefundPaymentInformation.FundingAccountSubType
        };
    }
}
