namespace PrisaLix.Mobile.iOS.Services
{
    public sealed partial class DataStore
    {
        /// <summary>
        /// The plain text values the app keeps on the device (the user's name, phone, e-mail),
        /// read by their data-store key; null when none is kept.
        /// </summary>
        public static class StringDataStore
        {
            public static string GetString(string key)
            {
                return Xamarin.Essentials.Preferences.Get(key, null);
            }
        }
    }
}
