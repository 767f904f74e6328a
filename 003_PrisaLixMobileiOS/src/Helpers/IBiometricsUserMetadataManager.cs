using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// The user's biometric sign-in settings.
    /// </summary>
    public interface IBiometricsUserMetadataManager
    {
        object GetMetadata();
    }

    public sealed class BiometricsUserMetadata
    {
        public bool BiometricsEnabled { get; set; }

        public bool BiometricsAllowPrerun { get; set; }
    }

    /// <summary>
    /// The settings as the device keeps them: biometric sign-in is on when biometrics are used,
    /// and an action may run without another check when this sign-in was made with them.
    /// </summary>
    public sealed class BiometricsUserMetadataManager : IBiometricsUserMetadataManager
    {
        readonly IDeviceHelper _deviceHelper;

        public BiometricsUserMetadataManager(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
        }

        public object GetMetadata() => new BiometricsUserMetadata
        {
            BiometricsEnabled = _deviceHelper.GetBiometricsUsed() != DeviceBiometrics.None,
            BiometricsAllowPrerun = Settings.BiometricLoginSuccess,
        };
    }
}
