/*
 * Exposes the payment frequency texts through literal keys: the title comes from the PageTitles_
 * group and the three frequency names from Frequency_ keys, each looked up on every read.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the payment frequency screen.
    /// </summary>
    public static class FrequencyLocalizations
    {
        public static string TitleText => AppSession.AppResources.GetString("PageTitles_AutoPayFrequency");
        public static string MonthlyText => AppSession.AppResources.GetString("Frequency_Monthly");
        public static string BiWeeklyText => AppSession.AppResources.GetString("Frequency_BiWeekly");
        public static string WeeklyText => AppSession.AppResources.GetString("Frequency_Weekly");
    }
}
