/*
 * Builds notification content from an FCMNotificationMessage and hands it to the system
 * notification center through one shared instance; the type name serves as both the payload's type
 * entry and the request identifier. Failures are only written to the debug output.
 */
using System;
using Foundation;
using PrisaLix.Mobile.iOS.Helpers;
using UserNotifications;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// Posts local notifications at once; the payload carries the message type under
    /// FcmMessages.TypeKey, so FCMHandler recognises it when it is tapped.
    /// </summary>
    public sealed class LocalNotificationHelper
    {
        public static LocalNotificationHelper Instance { get; } = new LocalNotificationHelper();

        /// <summary>
        /// Private, so Instance is the only object of this type.
        /// </summary>
        LocalNotificationHelper()
        {
        }

        public void DisplayMessage(FCMNotificationMessage message)
        {
            // A Sound of "default" picks the system sound, and any other value is taken as the
            // name of a sound file.
            var content = new UNMutableNotificationContent
            {
                Title = message.Title,
                Body = message.Body,
                Sound = message.Sound == "default" ? UNNotificationSound.Default : UNNotificationSound.GetSound(message.Sound),
                UserInfo = new NSDictionary(FcmMessages.TypeKey, message.Type.ToString()),
            };
            // The null trigger delivers the notification at once; because the identifier is the
            // type name, posting the same type again replaces the earlier request that has that
            // identifier.
            var request = UNNotificationRequest.FromIdentifier(message.Type.ToString(), content, null);
            // The completion handler runs after the request is added; an error is logged but not
            // retried or passed back to the caller.
            UNUserNotificationCenter.Current.AddNotificationRequest(request, error =>
            {
                if (error != null)
                {
                    System.Diagnostics.Debug.WriteLine($"Failed to register local notification, error: {error.Description}");
                }
            });
        }
    }
}
