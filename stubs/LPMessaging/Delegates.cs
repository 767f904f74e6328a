// Stand-in for the WelraRa messaging (chat) SDK (native, bound by part 005; not served here): the
// delegate base classes the app subclasses for SDK and push events, and the types they carry.
// Nothing raises these events here: there is no chat service behind this stand-in.
using System;
using Foundation;

namespace WelraRa.Messaging
{
    public enum LPPermissionTypes : long
    {
        Location,
        Contacts,
        Calendars,
        Reminders,
        Photos,
        Bluetooth,
        Microphone,
        SpeechRecognition,
        Camera,
    }

    public class LPUser : NSObject
    {
    }

    public class LPNotification : NSObject
    {
    }

    public class LPMessagingSDKNotificationDelegate : NSObject
    {
        public LPMessagingSDKNotificationDelegate()
        {
        }

        public LPMessagingSDKNotificationDelegate(NSObjectFlag t)
            : base(t)
        {
        }

        protected internal LPMessagingSDKNotificationDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual void LPMessagingSDKNotificationWithDidReceivePushNotification(LPNotification notification)
        {
        }

        public virtual void LPMessagingSDKNotificationWithNotificationTapped(LPNotification notification)
        {
        }
    }

    public class LPMessagingSDKdelegate : NSObject
    {
        public LPMessagingSDKdelegate()
        {
        }

        public LPMessagingSDKdelegate(NSObjectFlag t)
            : base(t)
        {
        }

        protected internal LPMessagingSDKdelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual void LPMessagingSDKError(NSError error)
        {
        }

        public virtual void LPMessagingSDKAuthenticationFailed(NSError error)
        {
        }

        public virtual void LPMessagingSDKObseleteVersion(NSError error)
        {
        }

        public virtual void LPMessagingSDKUserDeniedPermission(LPPermissionTypes permissionType)
        {
        }

        public virtual void LPMessagingSDKTokenExpired(string brandID)
        {
        }

        public virtual void LPMessagingSDKHasConnectionError(string error)
        {
        }

        public virtual void LPMessagingSDKConnectionStateChanged(bool isReady, string brandID)
        {
        }

        public virtual void LPMessagingSDKConnectionRetriesFailed(NSError error)
        {
        }

        public virtual void LPMessagingSDKConversationStarted(string conversationID)
        {
        }

        public virtual void LPMessagingSDKConversationEnded(string conversationID)
        {
        }

        public virtual void LPMessagingSDKAgentIsTypingStateChanged(bool isTyping)
        {
        }

        public virtual void LPMessagingSDKAgentDetails(LPUser agent)
        {
        }

        public virtual void LPMessagingSDKConversationViewControllerDidDismiss()
        {
        }

        public virtual void LPMessagingSDKConversationCSATDismissedOnSubmittion(string conversationID)
        {
        }

        public virtual void LPMessagingSDKConversationCSATSkipped(string conversationID)
        {
        }

        public virtual void LPMessagingSDKConversationCSATDidLoad(string conversationID)
        {
        }

        public virtual void LPMessagingSDKCSATScoreSubmissionDidFinish(string brandID, nint rating)
        {
        }

        public virtual void LPMessagingSDKOffHoursStateChanged(bool isOffHours, string brandID)
        {
        }
    }
}
