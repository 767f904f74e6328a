/*
 * Formats exceptions and system errors as single log strings.
 */
using System;
using Foundation;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Error details for the log.
    /// </summary>
    public static class DebugExtensions
    {
        public static string Debug(this Exception exception)
        {
            return exception.ToString();
        }

        public static string Debug(this NSError error)
        {
            // Domain, code and description on one line: code 4 in domain D reads "D 4: " and then
            // the description.
            return $"{error.Domain} {error.Code}: {error.Description}";
        }
    }
}
