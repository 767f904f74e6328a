/*
 * Builds the page name and option pair reported for the debit warnings; each option array holds a
 * key followed by an enum value's text.
 */
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The page names and options the debit warning reports to analytics.
    /// </summary>
    public static class AnalyticsPageView
    {
        /// <summary>
        /// The value is action.ToString(): the member's name, or its number when the value is not a
        /// named member.
        /// </summary>
        public static (string page, string[] options) GetDebitPaymentWarning(AnalyticsAction action)
            => ("payments:debit payment warning", new[] { "action", action.ToString() });

        public static (string page, string[] options) GetDebitManageCardWarning(AnalyticsAction action)
            => ("payments:debit manage card warning", new[] { "action", action.ToString() });

        /// <summary>
        /// Uses the key "toggle" instead of "action", with the toggle state's text.
        /// </summary>
        public static (string page, string[] options) GetDebitWarningOption(ToggleState state)
            => ("payments:debit warning:hide notice", new[] { "toggle", state.ToString() });
    }
}
