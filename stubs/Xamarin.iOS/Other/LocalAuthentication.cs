// Stand-in for the iOS SDK (Xamarin.iOS LocalAuthentication), headless: this device has no
// biometric sensor and no passcode, so no policy can be evaluated.
using System;
using Foundation;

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

        public LABiometryType BiometryType { get; private set; }

        public string LocalizedFallbackTitle { get; set; }

        public string LocalizedCancelTitle { get; set; }

        public virtual bool CanEvaluatePolicy(LAPolicy policy, out NSError error)
        {
            error = new NSError(ErrorDomain, policy == LAPolicy.DeviceOwnerAuthentication ? (nint)(long)LAStatus.PasscodeNotSet : (nint)(long)LAStatus.BiometryNotAvailable);
            return false;
        }

        public virtual void EvaluatePolicy(LAPolicy policy, string localizedReason, LAContextReplyHandler reply)
        {
            CanEvaluatePolicy(policy, out var error);
            System.Threading.ThreadPool.QueueUserWorkItem(_ => reply?.Invoke(false, error));
        }

        public virtual void Invalidate()
        {
        }
    }
}
