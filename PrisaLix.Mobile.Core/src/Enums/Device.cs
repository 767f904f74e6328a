/*
 * Mobile platform the app runs on: Android is 0 and iOS is 1.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum Device
    {
        Android,
        iOS
    }
}
