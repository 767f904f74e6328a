using System;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The first payment date of each AutoPay frequency, counted from a day, as the frequency
    /// screen reads it out.
    /// </summary>
    public sealed class ApiService
    {
        public static ApiService Instance { get; } = new ApiService();

        /// <summary>
        /// The first payment of the frequency (weekly by default) after the day (today by default).
        /// </summary>
        public string GetWeeklyDateFormat(DateTime? date = null, PaymentFrequencyType paymentFrequencyType = PaymentFrequencyType.Weekly)
            => FirstPaymentDate(date ?? DateTime.Today, paymentFrequencyType);

        public string GetBiWeeklyDateFormat(DateTime date, PaymentFrequencyType paymentFrequencyType)
            => FirstPaymentDate(date, paymentFrequencyType);

        public string GetMonthlyDate(DateTime date) => FirstPaymentDate(date, PaymentFrequencyType.Monthly);

        /// <summary>
        /// One week, two weeks or one month after the day, as a long date ("Monday, June 15, 2026").
        /// </summary>
        private static string FirstPaymentDate(DateTime date, PaymentFrequencyType frequency)
        {
            switch (frequency)
            {
                case PaymentFrequencyType.Weekly:
                    date = date.AddDays(7);
                    break;
                case PaymentFrequencyType.BiWeekly:
                    date = date.AddDays(14);
                    break;
                case PaymentFrequencyType.Monthly:
                    date = date.AddMonths(1);
                    break;
            }
            return date.ToString("D");
        }
    }
}
