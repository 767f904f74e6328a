/*
 * Passes result flags to the root screen: whether linking an account after sign-in succeeded,
 * whether deleting AutoPay succeeded, a refund amount and type, an account subtype, and whether to
 * try an app review.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class RootViewModelParameter
    {
        bool linkAccountFromLoginSuccess;

        bool deleteAutoPaySuccess;

        /// <summary>
        /// Stays null unless a refund amount is assigned. The other fields likewise start at false,
        /// null or the enum default.
        /// </summary>
        decimal? refundSuccessAmount;

        RefundType refundType;
        string accountSubType;
        bool tryAppReview;
        public bool LinkAccountFromLoginSuccess { get => linkAccountFromLoginSuccess; set => linkAccountFromLoginSuccess = value; }
        public bool DeleteAutoPaySuccess { get => deleteAutoPaySuccess; set => deleteAutoPaySuccess = value; }
        public decimal? RefundSuccessAmount { get => refundSuccessAmount; set => refundSuccessAmount = value; }
        public RefundType RefundType { get => refundType; set => refundType = value; }
        public string AccountSubType { get => accountSubType; set => accountSubType = value; }
        public bool TryAppReview { get => tryAppReview; set => tryAppReview = value; }
    }
}
