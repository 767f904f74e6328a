#region Using Directives

using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Models;
using PrisaLix.Mobile.Models.Request.Member;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ProcessBankOrDebitRefundViewModel : BaseProcessRefundViewModel
    {
        #region Properties

        /// <summary>
        /// Shows only the last four digits of the account number, after the DecryptLastFour
        /// extension.
        /// </summary>
        public string DisplayFundingAccount => $"{_refund.BankName} *** *** {_refund.BankAccountNumber.DecryptLastFour()}";

        /// <summary>
        /// Only the exact, case-sensitive "Checking" gets the checking text. Every other subtype,
        /// including null, shows the savings text.
        /// </summary>
        public string DisplayFundingAccountSubType =>
            _refund.BankAccountSubType == "Checking"
                ? GetLocalizedResource("TermsOfRefundCheckingAccountTextResource")
                : GetLocalizedResource("TermsOfRefundSavingsAccountTextResource");

        #endregion

        protected override sealed string TitleLocalizationResource => "RefundPageTitle";
    }
}
