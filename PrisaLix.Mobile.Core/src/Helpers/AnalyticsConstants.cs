/*
 * Groups the fixed names sent to the analytics services, with one nested class per kind:
 * data-layer parameters, variables and events, plus App Center event and property names.
 */
namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Names the analytics services are sent.
    /// </summary>
    public static class AnalyticsConstants
    {
        /// <summary>
        /// Every value is a literal string, so a renamed value is sent under the new name and no
        /// longer matches data recorded under the old one.
        /// </summary>
        public static class DataParams
        {
            public const string LINK_BUTTON_NAME = "link.buttonName";
        }

        public static class DataVariables
        {
            public const string UNIQUE_VISITOR_ID = "uniqueVisitorId";
        }

        public static class DataEvents
        {
            public const string PAGE_LOAD = "pageLoad";
        }

        public static class AppCenterEvent
        {
            public const string BUTTON_CLICK = "Button Click";
        }

        /// <summary>
        /// These are property keys attached to App Center events, not event names.
        /// </summary>
        public static class AppCenterProperties
        {
            public const string MAMessage = "MA Message";
            public const string IsSidHeaderPresent = "Is SID Header Present";
            public const string IsTokenSameAsSid = "Is Token Same As SID";
        }
    }
}
