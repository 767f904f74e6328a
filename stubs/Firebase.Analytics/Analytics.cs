// Stand-in for Firebase Analytics (native, not served here): events are recorded nowhere; each one
// is said on standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Firebase.Analytics
{
    public static class Analytics
    {
        public static void LogEvent(string name, Dictionary<object, object> parameters)
            => Console.Error.WriteLine($"Firebase analytics: {name} {string.Join(", ", (parameters ?? new Dictionary<object, object>()).Select(p => $"{p.Key}={p.Value}"))}");
    }
}
