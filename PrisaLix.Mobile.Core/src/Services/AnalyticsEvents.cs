/*
 * Holds analytics event, parameter, page and section names as const strings in several small
 * static classes, plus the AnalyticType enum. The const values are compiled into each caller.
 */
namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Names of the analytics events and their parameters.
    /// </summary>
    public static class AnalyticsEvents
    {
        public static class Home
        {
            public const string HomeScreen = "Home";
            public const string GotoPaperless = "Go_To_Paperless";
        }

        public const string DeleteDebitCard = "Delete_Debit_Card";
    }

    public static class AnalyticsEventParameters
    {
        public const string Screen = "Screen";
    }

    public static class AnalyticsEventNames
    {
        /// <summary>
        /// The same event appears in two spellings: ZalvaVex_CTA_Impression here and
        /// zalvaVexCtaImpression in AdobeAnalyticsEvents. They are separate constants, so editing
        /// one leaves the other unchanged.
        /// </summary>
        public const string ZalvaVexCtaImpression = "ZalvaVex_CTA_Impression";
        public const string CLICKED_NAV_ITEM = "Clicked_Nav_Item";
    }

    public static class AnalyticsPageValues
    {
        public const string AutoPayEdit = "AutoPay_Edit";
    }

    public static class SectionTitles
    {
        public const string Home = "Home";
        public const string HomeBanner = "Home Banner";
    }

    public static class CustomParameters
    {
        public const string ScenarioType = "ScenarioType";
    }

    public static class AdobeAnalyticsEvents
    {
        public const string ZalvaVexCtaImpression = "zalvaVexCtaImpression";
    }

    public static class AdobeAnalyticsVariables
    {
        public const string ZalvaVexCtaDisplayed = "zalvaVexCtaDisplayed";
    }

    /// <summary>
    /// Which analytics services an event goes to.
    /// </summary>
    public enum AnalyticType
    {
        /// <summary>
        /// The members take default values by position: All = 0, Adobe = 1, AppCenter = 2.
        /// Inserting or reordering members changes those numbers.
        /// </summary>
        All,
        Adobe,
        AppCenter
    }
}
