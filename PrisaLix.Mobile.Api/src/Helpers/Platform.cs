/*
 * Starts a running Stopwatch through one static call, Platform.Timer.StartNew.
 */
using System.Diagnostics;

namespace PrisaLix.Mobile.Api.Helpers
{
    public static class Platform
    {
        public static class Timer
        {
            public static Stopwatch StartNew() => Stopwatch.StartNew();
        }
    }
}
