/*
 * Accessibility identifiers kept as const strings, each equal to its field's name. Being const,
 * the values are compiled into every caller, so a changed value takes effect only after those
 * callers are rebuilt.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Accessibility identifiers that UI tests find the AutoPay and profile screens' views by.
    /// </summary>
    public static class UiTest
    {
        public const string AmountDueLabelViewList = "AmountDueLabelViewList";
        public const string AutoPayFrequencyViewList = "AutoPayFrequencyViewList";
        public const string AutopayScheduleListViewList = "AutopayScheduleListViewList";
        public const string LblAccountNoViewList = "LblAccountNoViewList";
        public const string ScheduleIpsTermsCheckboxViewList = "ScheduleIpsTermsCheckboxViewList";
        /// <summary>
        /// Renaming a constant keeps its string value, and so keeps the identifier the tests search
        /// for. Editing the value, for example of ProfileViewList, changes both what the view
        /// exposes and what the tests must use.
        /// </summary>
        public const string ProfileViewList = "ProfileViewList";
        public const string ProfileAddress1txt = "ProfileAddress1txt";
        public const string ProfileAddress2txt = "ProfileAddress2txt";
        public const string ProfileCityTxt = "ProfileCityTxt";
        public const string ProfileZipTxt = "ProfileZipTxt";
        public const string ProfileCountryBtn = "ProfileCountryBtn";
        public const string ProfileStateBtn = "ProfileStateBtn";
        public const string ProfileCellPhnTxt = "ProfileCellPhnTxt";
        public const string ProfileHomePhnTxt = "ProfileHomePhnTxt";
        public const string ProfileWorkPhnTxt = "ProfileWorkPhnTxt";
    }
}
