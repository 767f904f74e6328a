/*
 * Biometric support as separate bits, so one value can report several states, such as
 * FingerprintAvailable | FaceNeedsSetup = 1 | 8 = 9.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum DeviceBiometricsSupportStatus
    {
        NoneAvailable        = 0,
        FingerprintAvailable = 1 << 0,
        FingerprintNeedsSetup = 1 << 1,
        FaceAvailable        = 1 << 2,
        FaceNeedsSetup = 1 << 3
    }
}
