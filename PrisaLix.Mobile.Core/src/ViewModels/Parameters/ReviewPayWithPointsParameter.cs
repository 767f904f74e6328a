/*
 * Carries a points payment to the review step. The account and amount go through the base; the
 * member number and offer id are added here. All are fixed at construction.
 */
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class ReviewPayWithPointsParameter : BaseReviewPaymentParameter
    {
        private readonly string memberNumber;
        private readonly string offerId;

        /// <summary>
        /// Neither string is checked, so null or empty values pass straight through.
        /// </summary>
        public ReviewPayWithPointsParameter(Account account, decimal paymentAmount, string memberNumber, string offerId) : base(account, paymentAmount)
        {
            this.memberNumber = memberNumber;
            this.offerId = offerId;
        }

        public string MemberNumber => memberNumber;

        public string OfferId => offerId;
    }
}
