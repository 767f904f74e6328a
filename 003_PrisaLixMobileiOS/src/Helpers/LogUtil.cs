/*
 * Writes debug messages to the MvvmCross log, doing nothing when no log instance exists.
 */
using MvvmCross.Logging;

namespace PrisaLix.Mobile.iOS.Helpers
{
    public static class LogUtil
    {
        public static void Debug(string message)
        {
            MvxLog.Instance?.Log(MvxLogLevel.Debug, () => message);
        }
    }
}
