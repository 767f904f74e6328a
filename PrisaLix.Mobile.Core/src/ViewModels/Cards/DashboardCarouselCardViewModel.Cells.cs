/*
 * Texts for the dashboard card's cells, read from the card's account and vehicle; the account and
 * vehicle values come out null while the one they read is missing.
 */
using System.Globalization;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    /// <summary>
    /// What the dashboard card cells show beside the card's own texts.
    /// </summary>
    public partial class DashboardCarouselCardViewModel
    {
        public string BackgroundImageFallback => VehicleInformation?.BrandLogo;
        public string Icon => VehicleInformation?.BrandLogo;
        public string PastDueAmount => _totalAmountDue;
        public string RemainingBalanceLabel => Strings.GetString(nameof(RemainingBalanceLabel));
        /// <summary>
        /// The balance is formatted for US English whatever the device culture, so its currency
        /// symbol and separators stay the same.
        /// </summary>
        public string RemainingBalance => _account?.CurrentBalance.ToString(LocalizationConstants.Formats.CurrencyWithDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS));
        public string PaymentsTitleLabel => Strings.GetString(nameof(PaymentsTitleLabel));
        public string TotalPayments => _account?.PaymentsMade.ToString(CultureInfo.InvariantCulture);
    }
}
