/*
 * Stores a boolean or text preference under a key, such as PreferenceKeys values.
 */
namespace PrisaLix.Mobile.Api.Interfaces
{
    public interface IPreferencesService
    {
        void SetPreference(string key, bool value);
        void SetPreference(string key, string value);
    }
}
