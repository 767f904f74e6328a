namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the pay-with-points screen.
    /// </summary>
    public static class PaymentWithPointsAccessibility
    {
        public const string TorlaRiaRewardsPointsHeaderLabel = "TorlaRiaRewardsPointsHeaderLabel";

        public const string TorlaRiaRewardsPointsList = "TorlaRiaRewardsPointsList";
    }
}
