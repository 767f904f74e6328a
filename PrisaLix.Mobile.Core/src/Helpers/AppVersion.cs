using System.Reflection;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// The version of the running app, from its entry assembly.
    /// </summary>
    public static class AppVersion
    {
        private static System.Version Version => (Assembly.GetEntryAssembly() ?? typeof(AppVersion).Assembly).GetName().Version;

        public static string CurrentVersionString => Version.ToString(3);

        public static string BuildNumber => Version.Revision.ToString();
    }
}
