using MvvmCross;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The notification buzzes a view can play.
    /// </summary>
    public enum CustomTapticNotification
    {
        NotificationSuccess
    }

    /// <summary>
    /// Plays a notification buzz through the app's haptic engine, when one is registered.
    /// </summary>
    public static class TapticEngine
    {
        public static void SetNotification(CustomTapticNotification notification)
        {
            if (notification == CustomTapticNotification.NotificationSuccess && Mvx.IoCProvider.CanResolve<IHapticEngine>())
                Mvx.IoCProvider.Resolve<IHapticEngine>().Response(HapticResponse.SuccessNotification);
        }
    }
}
