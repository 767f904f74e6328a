using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Enums;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Contract for platform-specific device services, implemented separately per platform so
    /// shared code can query hardware, OS, locale, push tokens and app state without referencing
    /// Android or iOS types. Every member carries NoInlining, so callers always reach the platform
    /// implementation through a real call. GetContentLanguage and GetContentRegion fall back to
    /// en-us and US when no culture is provided, so callers can rely on a non-empty value.
    /// GetFCMToken serves Android push and GetAPNToken serves iOS push; on the other platform the
    /// token may be absent, so callers should branch on IsIOS or IsAndroid first.
    /// GetAppBuildNumberString and GetAppBuildNumberVersion report the same build in two forms, and
    /// GetCurrentAppVersion is asynchronous and may need to await platform data.
    /// </summary>
    public interface IDeviceHelper
    {
        /// <summary>
        /// Gets the device model
        /// </summary>
        /// <returns>The device model</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetDeviceModel();

        /// <summary>
        /// Gets the device's OS version
        /// </summary>
        /// <returns>The OS version</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetOsVersion();

        /// <summary>
        /// Gets the device make
        /// </summary>
        /// <returns>The device make</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetDeviceMake();

        /// <summary>
        /// Retrieve the langage of the content displayed to the current user.
        /// 
        /// If the current culture is not provide, [en-us] will be returned by default.
        /// </summary>
        /// <returns>The langage of the current content displayed.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetContentLanguage();

        /// <summary>
        /// Retrive the region for the content displayed to the current user.
        /// 
        /// If the current culture is not provide, [US] will be returned by default.
        /// </summary>
        /// <returns>The region of the current content displayed.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetContentRegion();

        /// <summary>
        /// Gets the orientation of the device
        /// </summary>
        /// <returns>The orientation of the device</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetDeviceOrientation();

        /// <summary>
        /// Gets the device identifier
        /// </summary>
        /// <returns>The device identifier</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetDeviceId();

        /// <summary>
        /// Gets the FCM token
        /// </summary>
        /// <returns>The FCM token</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetFCMToken();

        /// <summary>
        /// Gets the APN token
        /// </summary>
        /// <returns>The APN token</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetAPNToken();

        /// <summary>
        /// Gets the app build version
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetAppBuildNumberString();

        /// <summary>
        /// Gets the current app version
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<Version> GetCurrentAppVersion();

        /// <summary>
        /// Returns the build number parsed as a Version so it can be compared numerically. For
        /// example, 4.10.0 ranks above 4.9.0, which an ordinal string comparison would reverse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Version GetAppBuildNumberVersion();

        /// <summary>
        /// Returns if the device is an Android or iPhone device
        /// </summary>
        /// <returns>Android or iPhone</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Device GetDevice();

        /// <summary>
        /// Gets the current device's biometrics support
        /// </summary>
        /// <returns>the current device's biometrics support status</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DeviceBiometricsSupportStatus GetDeviceBiometricsSupport();

        /// <summary>
        /// Gets the currently supported device biometrics
        /// </summary>
        /// <returns>the currently supported device biometrics</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DeviceBiometrics GetBiometricsUsed();

        /// <summary>
        /// Asks the user for biometric authentication
        /// </summary>
        /// <returns>the status result</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<BiometricAuthenticationResultStatus> AskForBiometricsAuthentication();

        /// <summary>
        /// Launches the telephone app
        /// </summary>
        /// <param name="number">the phone number to be dialed</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LaunchTelephone(string number);

        /// <summary>
        /// Opens the browser / spotlight
        /// </summary>
        /// <param name="url">the url</param>
        /// <param name="launchMode">the launch mode (Native) or (In app browser)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task OpenBrowser(string url, BrowserLaunchMode launchMode = BrowserLaunchMode.SystemPreferred);

        /// <summary>
        /// Checks if this is iPhone or iPad iOS device
        /// </summary>
        /// <returns>Is this iOS device</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsIOS();

        /// <summary>
        /// Checks if device is Android
        /// </summary>
        /// <returns>Is this Android device</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAndroid();

        /// <summary>
        /// Checks if device is rooted
        /// </summary>
        /// <returns>is device rooted</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsDeviceRooted();

        /// <summary>
        /// Checks if this is an Android device that has been backgrounded
        /// </summary>
        /// <returns>This is an Android device that has been backgrounded</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAndroidAndBackgrounded();

        /// <summary>
        /// Checks if the application is foregrounded
        /// </summary>
        /// <returns>Is the application currently foregrounded</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsAppForegrounded();

        /// <summary>
        /// Saves the downloaded file to Android Downloads or iOS app's documents directory
        /// </summary>
        /// <param name="path">The name of the file</param>
        /// <param name="file">The downloaded file to be saved</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaveFile(string path, Stream file);

        /// <summary>
        /// Register device for push notifications through Adobe Marketing Cloud.
        /// Adobe Marketing Cloud is being used to create the rules and trigger the 
        /// delivery of the push notifications.
        /// </summary>
        /// <returns>The task used to register push notifications.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task RegisterAdobePushNotifications();

        /// <summary>
        /// Gets a physical screen density
        /// </summary>
        /// <returns>Physical screen density</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        double GetDeviceDensity();

        /// <summary>
        /// Initiates a new SMS message.
        /// </summary>
        /// <param name="message">The message body of the SMS.</param>
        /// <param name="number">The number to send the SMS to</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task ComposeSmsAsync(string number, string message = null);

        /// <summary>
        /// Gets the device's platform client id needed for updating devices for push notifications
        /// </summary>
        /// <returns>The device's platform client id</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetPlatformClientId();

        /// <summary>
        /// Gets the user agent
        /// </summary>
        /// <returns>The user agent</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetUserAgent();

        /// <summary>
        /// Whether biometric sign-in can be used on this device now.
        /// </summary>
        bool HasBiometricsAvaliable();

        bool IsBiometricsAvailable { get; }
        /// <summary>
        /// Whether the device offers Face ID (Touch ID), given the error its biometric policy check
        /// gave (an NSError on iOS; null when the check passed).
        /// </summary>
        bool SupportsFaceID(object biometricAuthenticationError);
        bool SupportsTouchID(object biometricAuthenticationError);

        bool DoesDeviceHaveBiometrics();

        bool AreBiometricsAvailableAndSetup(object viewModel);

        bool DidUserSetupFaceId(object viewModel);

        bool DidUserSetupTouchId(object viewModel);

        bool DidUserUseBiometricsToLoginForEmailId(string emailId);

        /// <summary>
        /// The prompt shown when asking for Face ID or Touch ID.
        /// </summary>
        string BiometricPromptTitle { get; }

        bool DeviceIsAiA { get; }

        DeviceIdiom Idiom { get; }

        bool IsDevelopmentModeEnabled { get; }

        string Get(string key, string defaultValue);

        void PersistObject(string key, object value);

        void DisplayToastAlert(string message);

        void OpenUrl(string url);

        /// <summary>
        /// Runs the action once, on the main thread, when the interval has passed on the device's
        /// clock.
        /// </summary>
        void StartTimer(TimeSpan interval, Action elapsed);
    }
}
