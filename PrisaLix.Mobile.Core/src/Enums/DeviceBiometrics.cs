/*
 * Kind of biometric a device offers; None is 0 and means no biometric.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum DeviceBiometrics
    {
        None,
        Fingerprint,
        Face
    }
}
