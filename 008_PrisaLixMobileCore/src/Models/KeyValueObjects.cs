using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Values kept by key for the session; a key never set reads as null.
    /// </summary>
    public sealed class KeyValueObjects
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public string this[string key]
        {
            get => _values.TryGetValue(key, out var value) ? value : null;
            set => _values[key] = value;
        }
    }
}
