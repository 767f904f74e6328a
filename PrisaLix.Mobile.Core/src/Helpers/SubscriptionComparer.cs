using System;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Orders subscription descriptions alphabetically, ignoring case.
    /// </summary>
    public static class SubscriptionComparer
    {
        public static IComparer<string> Comparer() => StringComparer.OrdinalIgnoreCase;
    }
}
