namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// Accessibility labels of the go-paperless account row.
    /// </summary>
    public static class GoPaperlessAccountCellResources
    {
        public const string AccountNumberLabelKey = "AccountNumberLabelKey";
        public const string AccountTitleLabelKey = "AccountTitleLabelKey";
        public const string UnavailableLabelKey = "UnavailableLabelKey";
        public const string YearLabelKey = "YearLabelKey";
    }
}
