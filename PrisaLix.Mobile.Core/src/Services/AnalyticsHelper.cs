using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Reports a page view with its options (given as name, value, name, value...) to the
    /// analytics service.
    /// </summary>
    public static class AnalyticsHelper
    {
        public static Task TrackPage(string page, string[] options)
        {
            TrackPageShortcut(page, options);
            return Task.CompletedTask;
        }

        public static void TrackPageShortcut(string page, string[] options)
        {
            var data = new Dictionary<string, string>();
            for (var i = 0; i + 1 < options.Length; i += 2)
            {
                data[options[i]] = options[i + 1];
            }

            Mvx.IoCProvider.Resolve<IAnalyticsService>().TrackState(page, data);
        }
    }
}
