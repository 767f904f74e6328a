/*
 * Saves bool and string settings under a key in the device's persistent Xamarin.Essentials
 * Preferences store.
 */
using PrisaLix.Mobile.Api.Interfaces;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Api.Services
{
   public sealed class PreferencesService : IPreferencesService
   {
      public void SetPreference(string key, bool value) => Preferences.Set(key, value);

      public void SetPreference(string key, string value) => Preferences.Set(key, value);
   }
}
