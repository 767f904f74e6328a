using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Values kept by key in the device's preferences, so they outlive the app; a key never set
    /// reads as null.
    /// </summary>
    public sealed class KeyValueObjects
    {
        public string this[string key]
        {
            get => Preferences.Get(key, null);
            set => Preferences.Set(key, value);
        }
    }
}
