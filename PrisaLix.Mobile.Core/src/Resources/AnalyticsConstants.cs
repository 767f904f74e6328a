/*
 * Gathers the fixed strings used when reporting analytics: top-level names of values sent with
 * events, page names nested under Pages, event group names, and event property names and values.
 * Each is a plain const, so changing one changes what is recorded under that name, and every
 * caller must be rebuilt.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Names of the pages whose views are tracked.
    /// </summary>
    public static class AnalyticsConstants
    {
        /// <summary>
        /// Each of these values repeats its constant name letter for letter, so renaming a constant
        /// leaves the sent text unchanged as long as the value stays the same.
        /// </summary>
        public const string LoanNumberMD5 = "LoanNumberMD5";
        public const string DeviceType = "DeviceType";
        public const string iPhone = "iPhone";
        public const string AppVersion = "AppVersion";
        public const string FCMInstanceId = "FCMInstanceId";
        public const string SelectedUserActionPrefix = "SelectedUserAction";

        /// <summary>
        /// Page names here are title-cased with spaces, unlike the lowercase colon-separated paths
        /// in AnalyticsStates.
        /// </summary>
        public static class Pages
        {
            public const string PAGE_VIEW_PAPERLESS = "Paperless";
            public const string PAGE_VIEW_RECALLS_INFORMATION = "Recalls Information";
            public const string PAGE_VIEW_REFUND_METHOD = "Refund Method";
            public const string PAGE_VIEW_REMOVE_SMS_AUTHENTICATION = "Remove SMS Authentication";
            public const string PAGE_VIEW_SMS_DISCLAIMER = "SMS Disclaimer";
            public const string PAGE_VIEW_ZALVAVEX_REVIEW = "ZalvaVex Review";
        }
    }

    /// <summary>
    /// Groups (App Center event names) of the screens' analytics events.
    /// </summary>
    public static class AnalyticsGroups
    {
        public const string Chat = "Chat";
        public const string DealerInfo = "Dealer Info";
        public const string DocumentCenter = "Document Center";
    }

    /// <summary>
    /// Property names and values of the screens' analytics events.
    /// </summary>
    public static class AnalyticsProperties
    {
        public const string View = "View";
        public const string View_Form = "View Form";
        /// <summary>
        /// Chat and DocumentCenter hold the same texts as the matching AnalyticsGroups constants
        /// but are separate values, so editing one does not change the other.
        /// </summary>
        public const string Chat = "Chat";
        public const string Call = "Call";
        public const string CheckRecallInformation = "Check Recall Information";
        public const string DealerCall = "Dealer Call";
        public const string DealerCheckRecall = "Dealer Check Recall";
        public const string DocumentCenter = "Document Center";
        public const string ListItem = "List Item";
        public const string Scheme = "Scheme";
    }
}
