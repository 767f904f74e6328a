// Stand-in for MvvmCross (not served here): logging (IMvxLog, IMvxLogProvider, MvxLog.Instance).
// Every entry is written to standard error.
using System;
using System.Globalization;

namespace MvvmCross.Logging
{
    public enum MvxLogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public interface IMvxLog
    {
        bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);

        bool IsLogLevelEnabled(MvxLogLevel logLevel);
    }

    public interface IMvxLogProvider
    {
        IMvxLog GetLogFor(Type type);

        IMvxLog GetLogFor<T>();

        IMvxLog GetLogFor(string name);
    }

    public class MvxLogProvider : IMvxLogProvider
    {
        public static MvxLogLevel MinimumLevel { get; set; } = MvxLogLevel.Trace;

        public IMvxLog GetLogFor(Type type) => new MvxConsoleLog(type.Name);

        public IMvxLog GetLogFor<T>() => GetLogFor(typeof(T));

        public IMvxLog GetLogFor(string name) => new MvxConsoleLog(name);
    }

    public class MvxConsoleLog : IMvxLog
    {
        private static readonly object _sync = new object();
        private readonly string _name;

        public MvxConsoleLog(string name)
        {
            _name = name;
        }

        public bool IsLogLevelEnabled(MvxLogLevel logLevel) => logLevel >= MvxLogProvider.MinimumLevel;

        public bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
        {
            if (messageFunc == null)
                return IsLogLevelEnabled(logLevel);
            if (!IsLogLevelEnabled(logLevel))
                return false;
            var message = messageFunc();
            if (formatParameters != null && formatParameters.Length > 0)
            {
                try
                {
                    message = string.Format(CultureInfo.InvariantCulture, message ?? string.Empty, formatParameters);
                }
                catch (FormatException)
                {
                    message = message + " " + string.Join(" ", formatParameters);
                }
            }
            lock (_sync)
            {
                Console.Error.WriteLine($"[{logLevel}] {_name}: {message}" + (exception == null ? string.Empty : Environment.NewLine + exception));
            }
            return true;
        }
    }

    public static class MvxLog
    {
        private static IMvxLog _instance;

        public static IMvxLog Instance
        {
            get => _instance ?? (_instance = Mvx.IoCProvider.TryResolve<IMvxLogProvider>(out var provider) ? provider.GetLogFor("Mvx") : new MvxConsoleLog("Mvx"));
            set => _instance = value;
        }
    }

    public static class MvxLogExtensions
    {
        public static void Trace(this IMvxLog log, string message, params object[] args) => log.Log(MvxLogLevel.Trace, () => message, null, args);

        public static void Debug(this IMvxLog log, string message, params object[] args) => log.Log(MvxLogLevel.Debug, () => message, null, args);

        public static void Info(this IMvxLog log, string message, params object[] args) => log.Log(MvxLogLevel.Info, () => message, null, args);

        public static void Warn(this IMvxLog log, string message, params object[] args) => log.Log(MvxLogLevel.Warn, () => message, null, args);

        public static void Error(this IMvxLog log, string message, params object[] args) => log.Log(MvxLogLevel.Error, () => message, null, args);

        public static void Error(this IMvxLog log, Exception exception, string message, params object[] args) => log.Log(MvxLogLevel.Error, () => message, exception, args);

        public static void InfoException(this IMvxLog log, string message, Exception exception, params object[] args) => log.Log(MvxLogLevel.Info, () => message, exception, args);

        public static void ErrorException(this IMvxLog log, string message, Exception exception, params object[] args) => log.Log(MvxLogLevel.Error, () => message, exception, args);
    }
}
