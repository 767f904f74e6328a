/*
 * Answers the shared view models' device questions on iOS: hardware and system names from
 * UIDevice, the app version from the entry assembly, biometrics from LocalAuthentication, and
 * dialer, browser and links through Xamarin.Essentials. Small values such as the device id, the
 * biometrics flag and the push token live in Xamarin.Essentials Preferences, which Get and
 * PersistObject also use. Each biometric check builds a new LAContext, so no context state is
 * shared between calls. Several members give fixed answers for this platform, such as IsIOS true
 * and IsDeviceRooted false.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Foundation;
using LocalAuthentication;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Helpers;
using UIKit;
using Xamarin.Essentials;
using Device = PrisaLix.Mobile.Core.Enums.Device;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// The device as the view models see it: the phone's make, system and biometrics, the app's
    /// version, the browser, dialer and preferences.
    /// </summary>
    public sealed class DeviceHelper : IDeviceHelper
    {
        /// <summary>
        /// Preference keys read by GetBiometricsUsed and GetDeviceId; renaming them loses values
        /// stored under the old names.
        /// </summary>
        const string _biometricsUsedKey = "BiometricsUsed";
        const string _deviceIdKey = "DeviceId";

        /// <summary>
        /// Whether the device runs at least the given iOS version.
        /// </summary>
        public static bool iOSChecker(int major, int minor)
        {
            // CheckSystemVersion compares against the running iOS version, so (13, 0) is true on
            // 13.0 and later.
            return UIDevice.CurrentDevice.CheckSystemVersion(major, minor);
        }

        public string GetDeviceModel() => UIDevice.CurrentDevice.Model;

        public string GetOsVersion() => UIDevice.CurrentDevice.SystemVersion;

        public string GetDeviceMake() => "Apple";

        public string GetContentLanguage() => System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        public string GetContentRegion() => System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName;

        public string GetDeviceOrientation() => "Portrait";

        /// <summary>
        /// The vendor identifier, kept in the preferences on first use so it stays the same
        /// across launches.
        /// </summary>
        public string GetDeviceId()
        {
            // Get returns the null default when the key was never set, which marks the first call.
            var id = Preferences.Get(_deviceIdKey, null);
            if (id == null)
            {
                id = UIDevice.CurrentDevice.IdentifierForVendor.AsString();
                Preferences.Set(_deviceIdKey, id);
            }
            return id;
        }

        public string GetFCMToken() => Firebase.CloudMessaging.Messaging.SharedInstance.FcmToken;

        public string GetAPNToken() => Preferences.Get("APNToken", string.Empty);

        public string GetAppBuildNumberString() => GetAppBuildNumberVersion().ToString();

        public Task<Version> GetCurrentAppVersion() => Task.FromResult(GetAppBuildNumberVersion());

        /// <summary>
        /// GetEntryAssembly can be null when no managed entry point started the process, so this
        /// assembly's version is the fallback.
        /// </summary>
        public Version GetAppBuildNumberVersion() => (Assembly.GetEntryAssembly() ?? typeof(DeviceHelper).Assembly).GetName().Version;

        public Device GetDevice() => Device.iOS;

        public DeviceBiometricsSupportStatus GetDeviceBiometricsSupport()
        {
            var context = new LAContext();
            // The error detail is discarded; only whether the biometric policy can run matters
            // here.
            var canEvaluate = context.CanEvaluatePolicy(LAPolicy.DeviceOwnerAuthenticationWithBiometrics, out _);
            switch (context.BiometryType)
            {
                case LABiometryType.FaceId:
                    // Face ID hardware whose policy can't run, for instance with no face enrolled,
                    // reports FaceNeedsSetup; Touch ID follows the same rule.
                    return canEvaluate ? DeviceBiometricsSupportStatus.FaceAvailable : DeviceBiometricsSupportStatus.FaceNeedsSetup;
                case LABiometryType.TouchId:
                    return canEvaluate ? DeviceBiometricsSupportStatus.FingerprintAvailable : DeviceBiometricsSupportStatus.FingerprintNeedsSetup;
                default:
                    // Any other biometry type, including none, counts as no support whatever
                    // canEvaluate says.
                    return DeviceBiometricsSupportStatus.NoneAvailable;
            }
        }

        /// <summary>
        /// The device's biometry while biometric sign-in is on (the flag the data store keeps).
        /// </summary>
        public DeviceBiometrics GetBiometricsUsed()
        {
            if (!Preferences.Get(_biometricsUsedKey, false))
            {
                return DeviceBiometrics.None;
            }
            // The device's current biometry decides the kind reported; a set flag on a device with
            // no biometry still gives None.
            var biometry = new LAContext().BiometryType;
            return biometry == LABiometryType.FaceId ? DeviceBiometrics.Face : biometry == LABiometryType.TouchId ? DeviceBiometrics.Fingerprint : DeviceBiometrics.None;
        }

        public Task<BiometricAuthenticationResultStatus> AskForBiometricsAuthentication()
        {
            var result = new TaskCompletionSource<BiometricAuthenticationResultStatus>();
            var context = new LAContext();
            // Checked first so an unavailable device answers NotAvailable at once, without a
            // prompt.
            if (!context.CanEvaluatePolicy(LAPolicy.DeviceOwnerAuthenticationWithBiometrics, out _))
            {
                result.SetResult(BiometricAuthenticationResultStatus.NotAvailable);
                return result.Task;
            }
            // Any unsuccessful outcome, cancel included, maps to Failed; TrySetResult keeps a
            // repeated callback from throwing.
            context.EvaluatePolicy(LAPolicy.DeviceOwnerAuthenticationWithBiometrics, BiometricPromptTitle, (success, error) =>
                result.TrySetResult(success ? BiometricAuthenticationResultStatus.Succeeded : BiometricAuthenticationResultStatus.Failed));
            return result.Task;
        }

        public void LaunchTelephone(string number) => Launcher.OpenAsync("tel:" + number);

        public Task OpenBrowser(string url, BrowserLaunchMode launchMode = BrowserLaunchMode.SystemPreferred) => Browser.OpenAsync(url, launchMode);

        public bool IsIOS() => true;

        public bool IsAndroid() => false;

        public bool IsDeviceRooted() => false;

        public bool IsAndroidAndBackgrounded() => false;

        public bool IsAppForegrounded() => UIApplication.SharedApplication?.ApplicationState == UIApplicationState.Active;

        public void SaveFile(string path, Stream file)
        {
            // File.Create replaces any file already at the path; copying starts at the stream's
            // current position, and the source stream is left open for the caller.
            using (var target = File.Create(path))
            {
                file.CopyTo(target);
            }
        }

        public Task RegisterAdobePushNotifications() => Task.CompletedTask;

        public double GetDeviceDensity() => UIScreen.MainScreen.Scale;

        /// <summary>
        /// The message is percent-escaped before joining the URL, so "hi there" becomes
        /// "hi%20there"; with no message only the number is sent.
        /// </summary>
        public Task ComposeSmsAsync(string number, string message = null) => Launcher.OpenAsync("sms:" + number + (message == null ? "" : "&body=" + Uri.EscapeDataString(message)));

        public string GetPlatformClientId() => "iOS";

        public string GetUserAgent() => $"{UIDevice.CurrentDevice.SystemName} {GetOsVersion()}; {GetDeviceModel()}";

        public bool HasBiometricsAvaliable() => IsBiometricsAvailable;

        public bool IsBiometricsAvailable => new LAContext().CanEvaluatePolicy(LAPolicy.DeviceOwnerAuthenticationWithBiometrics, out _);

        /// <summary>
        /// Both checks go through SupportedBiometry: only an NSError with code BiometryNotAvailable
        /// forces None, any other argument falls back to the device's biometry type.
        /// </summary>
        public bool SupportsFaceID(object biometricAuthenticationError) => SupportedBiometry(biometricAuthenticationError) == LABiometryType.FaceId;

        public bool SupportsTouchID(object biometricAuthenticationError) => SupportedBiometry(biometricAuthenticationError) == LABiometryType.TouchId;

        /// <summary>
        /// The device's biometry, or none when the check said the device has no biometry.
        /// </summary>
        private static LABiometryType SupportedBiometry(object biometricAuthenticationError) =>
            biometricAuthenticationError is NSError error && error.Code == (nint)LAStatus.BiometryNotAvailable
                ? LABiometryType.None
                : new LAContext().BiometryType;

        public bool DoesDeviceHaveBiometrics() => new LAContext().BiometryType != LABiometryType.None;

        /// <summary>
        /// The policy must be runnable now and biometric sign-in must be on in the preferences.
        /// </summary>
        public bool AreBiometricsAvailableAndSetup(object viewModel) => IsBiometricsAvailable && GetBiometricsUsed() != DeviceBiometrics.None;

        public bool DidUserSetupFaceId(object viewModel) => GetBiometricsUsed() == DeviceBiometrics.Face;

        public bool DidUserSetupTouchId(object viewModel) => GetBiometricsUsed() == DeviceBiometrics.Fingerprint;

        /// <summary>
        /// With no stored email the default "null" deserializes to null, so only a null emailId
        /// matches; case is ignored, so "ABC" matches "abc".
        /// </summary>
        public bool DidUserUseBiometricsToLoginForEmailId(string emailId) => GetBiometricsUsed() != DeviceBiometrics.None && string.Equals(Newtonsoft.Json.JsonConvert.DeserializeObject<string>(Preferences.Get(PrisaLix.Mobile.Core.Constants.SharedPreferencesNames.BiometricsEmailId, "null")), emailId, StringComparison.OrdinalIgnoreCase);

        public string BiometricPromptTitle => new LAContext().BiometryType == LABiometryType.FaceId ? "Sign in with Face ID" : "Sign in with Touch ID";

        public bool DeviceIsAiA => false;

        public DeviceIdiom Idiom => DeviceInfo.Idiom;

        public bool IsDevelopmentModeEnabled => false;

        public string Get(string key, string defaultValue) => Preferences.Get(key, defaultValue);

        /// <summary>
        /// Stores JSON text, so Get on the same key returns it encoded: the string abc reads back
        /// with surrounding quotes.
        /// </summary>
        public void PersistObject(string key, object value) => Preferences.Set(key, Newtonsoft.Json.JsonConvert.SerializeObject(value));

        public void DisplayToastAlert(string message) => UserDialogs.Instance.Toast(message);

        public void OpenUrl(string url) => Launcher.OpenAsync(url);

        /// <summary>
        /// The timer goes on the calling thread's run loop and isn't kept, so it can't be cancelled
        /// from here.
        /// </summary>
        public void StartTimer(TimeSpan interval, Action elapsed) => NSTimer.CreateScheduledTimer(interval, timer => elapsed());
    }
}
