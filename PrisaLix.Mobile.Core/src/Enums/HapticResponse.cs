/*
 * Kinds of haptic feedback the app can play, from button taps to notifications.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum HapticResponse
    {
        ButtonTap,
        CarouselSwipe,
        Toggle,
        SuccessNotification,
        WarningNotification,
        FailureNotification,
        WelraRaMessage
    }
}
