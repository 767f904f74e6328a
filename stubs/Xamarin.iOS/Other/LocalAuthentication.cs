// Stand-in for the iOS SDK (Xamarin.iOS LocalAuthentication), headless: a phone with Face ID but
// none enrolled, and no passcode, until the device setting PRISALIX_FACE_ID=on (an environment
// variable) enrolls a face (and so a passcode).
// EvaluatePolicy shows the system prompt as an alert on the device, "Face ID" with the reason,
// answered by `tap`: "Matching face" passes, the cancel action fails with UserCancel. Nothing
// passes without that answer; the reply comes on a worker thread, as on the phone.
using System;
using Foundation;
using UIKit;

namespace LocalAuthentication
{
    public enum LAPolicy
    {
        DeviceOwnerAuthenticationWithBiometrics = 1,
        DeviceOwnerAuthentication = 2,
    }

    public enum LABiometryType
    {
        None = 0,
        TouchId = 1,
        FaceId = 2,
    }

    public enum LAStatus
    {
        Success = 0,
        AuthenticationFailed = -1,
        UserCancel = -2,
        UserFallback = -3,
        SystemCancel = -4,
        PasscodeNotSet = -5,
        BiometryNotAvailable = -6,
        BiometryNotEnrolled = -7,
        BiometryLockout = -8,
    }

    public delegate void LAContextReplyHandler(bool success, NSError error);

    public class LAContext : NSObject
    {
        public static readonly NSString ErrorDomain = new NSString("com.apple.LocalAuthentication");

        public const string MatchAction = "Matching face";

        static bool FaceIdEnrolled => string.Equals(Environment.GetEnvironmentVariable("PRISALIX_FACE_ID"), "on", StringComparison.OrdinalIgnoreCase);

        public LABiometryType BiometryType { get; private set; } = LABiometryType.FaceId;

        public string LocalizedFallbackTitle { get; set; }

        public string LocalizedCancelTitle { get; set; }

        public virtual bool CanEvaluatePolicy(LAPolicy policy, out NSError error)
        {
            error = FaceIdEnrolled ? null : new NSError(ErrorDomain, policy == LAPolicy.DeviceOwnerAuthentication ? (nint)(long)LAStatus.PasscodeNotSet : (nint)(long)LAStatus.BiometryNotEnrolled);
            return FaceIdEnrolled;
        }

        public virtual void EvaluatePolicy(LAPolicy policy, string localizedReason, LAContextReplyHandler reply)
        {
            void Reply(bool success, LAStatus status) => System.Threading.ThreadPool.QueueUserWorkItem(_ => reply?.Invoke(success, success ? null : new NSError(ErrorDomain, (nint)(long)status)));
            if (!CanEvaluatePolicy(policy, out var error))
            {
                System.Threading.ThreadPool.QueueUserWorkItem(_ => reply?.Invoke(false, error));
                return;
            }
            MainLoop.Post(() =>
            {
                var app = UIApplication.SharedApplication;
                var top = app?.ApplicationState == UIApplicationState.Background ? null : app?.KeyWindow?.RootViewController;
                if (top == null)
                {
                    Reply(false, LAStatus.SystemCancel);
                    return;
                }
                while (top.PresentedViewController != null)
                {
                    top = top.PresentedViewController;
                }
                var prompt = UIAlertController.Create("Face ID", localizedReason, UIAlertControllerStyle.Alert);
                prompt.AddAction(UIAlertAction.Create(MatchAction, UIAlertActionStyle.Default, _ => Reply(true, LAStatus.Success)));
                prompt.AddAction(UIAlertAction.Create(LocalizedCancelTitle ?? "Cancel", UIAlertActionStyle.Cancel, _ => Reply(false, LAStatus.UserCancel)));
                top.PresentViewController(prompt, true, null);
            });
        }

        public virtual void Invalidate()
        {
        }
    }
}
