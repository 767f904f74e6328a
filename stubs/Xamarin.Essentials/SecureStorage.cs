// Stand-in for Xamarin.Essentials (served, but throws outside a phone): SecureStorage, kept in
// securestorage.json beside the preferences file (no keychain here).
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly object _lock = new object();

        private static string FilePath => Path.Combine(Preferences.DataFolder, "securestorage.json");

        /// <summary>
        /// No argument checks here: a null value is stored as JSON null, whereas Xamarin.Essentials
        /// throws ArgumentNullException for a blank key or a null value.
        /// </summary>
        public static Task SetAsync(string key, string value)
        {
            lock (_lock)
            {
                var values = Preferences.Load(FilePath);
                values[key] = value;
                Preferences.Save(values, FilePath);
            }
            return Task.CompletedTask;
        }

        public static Task<string> GetAsync(string key)
        {
            lock (_lock)
            {
                return Task.FromResult(Preferences.Load(FilePath).TryGetValue(key, out var value) ? value as string : null);
            }
        }

        public static bool Remove(string key)
        {
            lock (_lock)
            {
                var values = Preferences.Load(FilePath);
                var removed = values.Remove(key);
                Preferences.Save(values, FilePath);
                return removed;
            }
        }

        public static void RemoveAll()
        {
            lock (_lock)
            {
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
            }
        }
    }
}
