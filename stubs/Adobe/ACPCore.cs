// Stand-in for the Adobe Experience Platform (ACP) mobile SDK (native, bound by part 002; not served
// here): core, lifecycle and analytics as the app calls them. Nothing is sent anywhere; each call
// says on standard error what it was asked.
using System;
using System.Linq;
using Foundation;
using ObjCRuntime;

namespace Adobe.ACPCore.iOS
{
    public enum ACPMobileLogLevel : ulong
    {
        Error = 0,
        Warning = 1,
        Debug = 2,
        Verbose = 3,
    }

    public static class ACPCore
    {
        public static void SetLogLevel(ACPMobileLogLevel logLevel) => Console.Error.WriteLine($"Adobe: log level {logLevel}");

        public static void Start(Action callback)
        {
            Console.Error.WriteLine("Adobe: start");
            // The callback runs at once, on the calling thread, before Start returns; the Adobe
            // SDK instead calls it only once its registered extensions have started.
            callback?.Invoke();
        }

        public static void LifecyclePause() => Console.Error.WriteLine("Adobe: lifecycle pause");

        public static void TrackAction(string actionName, NSDictionary<NSString, NSString> contextData)
            => Console.Error.WriteLine($"Adobe: track action {actionName} {Describe(contextData)}");

        public static void TrackState(string stateName, NSDictionary<NSString, NSString> contextData)
            => Console.Error.WriteLine($"Adobe: track state {stateName} {Describe(contextData)}");

        internal static string Describe(NSDictionary data)
            => data == null ? string.Empty : string.Join(", ", data.Keys.Select(k => $"{k}={data[k]}"));
    }

    public static class ACPLifecycle
    {
        public static void RegisterExtension() => Console.Error.WriteLine("Adobe: lifecycle extension registered");
    }

    /// <summary>A listener the lifecycle calls back: on a call with its data, on completion, on failure.</summary>
    public class AACPCallbackListener
    {
        public AACPCallbackListener(Action onComplete, Action<NSDictionary> onCall, Action<NSError> onFail)
        {
            OnComplete = onComplete;
            OnCall = onCall;
            OnFail = onFail;
        }

        public Action OnComplete { get; }

        public Action<NSDictionary> OnCall { get; }

        public Action<NSError> OnFail { get; }
    }

    public static class AACPCore
    {
        public static void RegisterExtensions(Class[] extensions)
            => Console.Error.WriteLine($"Adobe: extensions registered: {string.Join(", ", extensions.Select(e => e?.Name))}");

        public static void Configure(object configuration) => Console.Error.WriteLine("Adobe: configured");

        public static void CollectLifecycleDataWithAdditionalData(NSDictionary additionalData, AACPCallbackListener listener)
        {
            Console.Error.WriteLine($"Adobe: lifecycle start {ACPCore.Describe(additionalData)}");
            listener?.OnCall?.Invoke(additionalData);
        }

        public static void CollectLifecyclePauseWithData(NSDictionary additionalData, AACPCallbackListener listener)
        {
            Console.Error.WriteLine($"Adobe: lifecycle pause {ACPCore.Describe(additionalData)}");
            listener?.OnCall?.Invoke(additionalData);
        }
    }
}

namespace Adobe.ACPAnalytics.iOS
{
    public static class ACPAnalytics
    {
        public static Class Class { get; } = new Class("ACPAnalytics");

        public static void RegisterExtension() => Console.Error.WriteLine("Adobe: analytics extension registered");
    }
}
