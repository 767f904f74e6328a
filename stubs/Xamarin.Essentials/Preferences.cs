// Stand-in for Xamarin.Essentials (served, but throws outside a phone): Preferences, kept in one
// JSON file, preferences.json, under LocalApplicationData/PrisaLix or the folder named by the
// environment variable PRISALIX_DATA_DIR.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Only string and bool values are kept here; Xamarin.Essentials also has int, long, double,
    /// float and DateTime overloads, ContainsKey, Clear and a sharedName container.
    /// </summary>
    public static class Preferences
    {
        private static readonly object _lock = new object();

        internal static string DataFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("PRISALIX_DATA_DIR");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PrisaLix");
                }
                return folder;
            }
        }

        private static string FilePath => Path.Combine(DataFolder, "preferences.json");

        public static void Set(string key, string value) => Write(key, value);

        public static void Set(string key, bool value) => Write(key, value);

        public static string Get(string key, string defaultValue)
        {
            lock (_lock)
            {
                return Load().TryGetValue(key, out var value) && value != null ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
            }
        }

        public static bool Get(string key, bool defaultValue)
        {
            lock (_lock)
            {
                return Load().TryGetValue(key, out var value) && value != null ? Convert.ToBoolean(value) : defaultValue;
            }
        }

        public static void Remove(string key) => Write(key, null);

        private static void Write(string key, object value)
        {
            lock (_lock)
            {
                var values = Load();
                // As on the phone, setting null removes the key.
                if (value == null)
                {
                    values.Remove(key);
                }
                else
                {
                    values[key] = value;
                }
                Save(values);
            }
        }

        internal static Dictionary<string, object> Load(string path = null)
        {
            path = path ?? FilePath;
            return File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) ?? new Dictionary<string, object>()
                : new Dictionary<string, object>();
        }

        internal static void Save(Dictionary<string, object> values, string path = null)
        {
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(path ?? FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
