using System.Globalization;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class ZalvaVexExtensions
    {
        extension(ZalvaVexResponse rewards)
        {
            /// <summary>
            /// The offer's payment: the most redeemable in dollars and the offer's total.
            /// </summary>
            public RewardsPaymentDetail RewardsPaymentDetail => new RewardsPaymentDetail
            {
                MaxRedemption = rewards.MaximumRedeemableDollarAmount,
                AmountBeingPaid = rewards.OfferTotalRedemptionAmountInDollars
            };
        }

        /// <summary>
        /// The call-to-action is shown to an eligible member with points to redeem, for an account
        /// that may take payments (not charged off).
        /// </summary>
        public static bool ShouldShowCtaType(this ZalvaVexResponse rewards, Account account) =>
            rewards != null && rewards.IsEligible && rewards.RedeemablePointBalanceInDollars > 0 && account != null && !account.ChargeOff;

        /// <summary>
        /// The call-to-action texts for the member's balance; null without rewards.
        /// </summary>
        public static ZalvaVexUserLoginResponse GetUserLoginResponseOrDefault(this ZalvaVexResponse rewards) =>
            rewards == null ? null : new ZalvaVexUserLoginResponse
            {
                AheadDescriptionEvaluated = string.Format(AppSession.AppResources.GetString("ZalvaVexCta_Title"), rewards.TotalPointBalanceInPoints.ToString("N0", CultureInfo.GetCultureInfo("en-US"))),
                EvaluatedCtaVanityLabel = AppSession.AppResources.GetString("ZalvaVexCta_Button"),
                VanityDescriptionEvaluated = string.Format(AppSession.AppResources.GetString("ZalvaVexCta_Caption"), rewards.RedeemablePointBalanceInDollars.ToString("C2", CultureInfo.GetCultureInfo("en-US")))
            };

        /// <summary>
        /// A dollar value of points as the amount the points may pay.
        /// </summary>
        public static decimal? ToTotalPoints(this decimal dollars) => dollars;

        /// <summary>
        /// "$1,234.50" (or "1234.50") becomes 1234.50; text that is no amount gives null.
        /// </summary>
        public static decimal? CurrencyStringToDecimal(this string amount) =>
            decimal.TryParse(amount, NumberStyles.Currency, CultureInfo.GetCultureInfo("en-US"), out var value) ? value : (decimal?)null;
    }
}
