using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class AccountExtensions
    {
        /// <summary>
        /// Whether the account has no regular payment due and takes payments to principal only.
        /// </summary>
        public static bool IsPayingPrincipalOnly(this Account account) =>
            account.NoPayment && account.PrincipalPaymentEligibility == PrincipalPaymentEligibility.Eligible;

        extension(Account account)
        {
            /// <summary>
            /// The account's payment figures: due date and amount, last payment, the scheduled
            /// (AutoPay) plan and what the reward points can pay.
            /// </summary>
            public AccountPaymentData PaymentData => new AccountPaymentData
            {
                ScheduledPaymentId = account.RecurringPayment()?.ScheduleId,
                PaymentDueDate = account.NextPaymentDate,
                LastPaymentDate = account.LastPaymentPostDate,
                RedeemUpTo = UserStore.ZalvaVex?.MaximumRedeemableDollarAmount,
                BalanceDue = account.GalrotecTotalAmountDue,
                AmountDue = account.NextDueAmount
            };

            /// <summary>
            /// Enrolled in AutoPay (ACH): a recurring plan is on file for the account.
            /// </summary>
            public bool ACHEnrolled => account.RecurringPayment() != null;

            public bool IsBankrupt => account.Bankruptcy;

            public bool IsChargeOff => account.ChargeOff;
        }

        private static RecurringPayment RecurringPayment(this Account account) =>
            UserStore.RecurringPaymentInfo.TryGetValue(account.AccountNumberString ?? account.AccountNumber.ToString(), out var plan) ? plan : null;

        /// <summary>
        /// The amount due, the amount to principal (none yet) and their total.
        /// </summary>
        public static IPaymentBreakdown ToPaymentBreakdown(this AccountPaymentData paymentData)
        {
            var amountDue = new PaymentAmount(PaymentBreakdownTitles.AmountDue, paymentData.AmountDue);
            var amountToPrincipal = new PaymentAmount(PaymentBreakdownTitles.AmountToPrincipal, 0m);
            return new PaymentBreakdown
            {
                AmountDue = amountDue,
                AmountToPrincipal = amountToPrincipal,
                AmountToPayTotal = new TotalPaymentAmount(PaymentBreakdownTitles.Total, amountDue, amountToPrincipal)
            };
        }

        private static class PaymentBreakdownTitles
        {
            public const string AmountDue = "Amount Due";
            public const string AmountToPrincipal = "Additional Principal";
            public const string Total = "Total Payment";
        }
    }
}
