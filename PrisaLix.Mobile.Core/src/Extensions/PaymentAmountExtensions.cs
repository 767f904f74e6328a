using PrisaLix.Mobile.Core.Models.PaymentBreakdown;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class PaymentAmountExtensions
    {
        /// <summary>
        /// "1,234.50 USD" (0 when the amount is unset).
        /// </summary>
        public static string ToAmountWithCurrencyCode(this IPaymentAmount paymentAmount) => $"{(paymentAmount?.Amount ?? 0).FormatCurrency()} USD";
    }
}
