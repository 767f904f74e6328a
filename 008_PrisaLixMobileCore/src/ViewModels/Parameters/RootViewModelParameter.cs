using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Write-only flags and values the root screen reads after a completed flow; unset values stay
    /// false, null or default.
    /// </summary>
    public sealed class RootViewModelParameter
    {
        bool linkAccountFromLoginSuccess;

        bool deleteAutoPaySuccess;

        decimal? refundSuccessAmount;

        RefundType refundType;
        string accountSubType;
        bool tryAppReview;
        public bool LinkAccountFromLoginSuccess { set => linkAccountFromLoginSuccess = value; }
        public bool DeleteAutoPaySuccess { set => deleteAutoPaySuccess = value; }
        public decimal? RefundSuccessAmount { set => refundSuccessAmount = value; }
        public RefundType RefundType { set => refundType = value; }
        public string AccountSubType { set => accountSubType = value; }
        public bool TryAppReview { set => tryAppReview = value; }
    }
}
