namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Button texts read straight from the app's string resources.
    /// </summary>
    public static class Strings
    {
        public static string Button_PayNow => AppSession.AppResources.GetString("Button_PayNow");
    }
}
