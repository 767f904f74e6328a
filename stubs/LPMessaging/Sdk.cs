// Stand-in for the WelraRa messaging (chat) SDK (native, not served here): the SDK entry points the
// app calls. There is no chat service here: each call says on standard error what it was asked;
// push messages are never the chat's and there is no unread message. Showing a conversation (as
// part 005 declares it) prints one line on standard output: the screen it is shown in, the
// consumer profile set before and the authentication it was opened with.
using System;
using Foundation;
using UIKit;
using WelraRa.Messaging;
using WelraRaMessagingSDK.iOS;

namespace WelraRa.Messaging
{
    public enum LPAuthenticationType : long
    {
        Signup,
        Unauthenticated,
        Authenticated
    }

    public sealed class LPAuthenticationParams : NSObject
    {
        public string Jwt { internal get; set; }

        public LPAuthenticationType Type { internal get; set; }
    }

    public sealed class LPConversationViewParams : NSObject
    {
        public UIViewController ContainerViewController { internal get; set; }
    }

    public sealed class LPMessaging : NSObject
    {
        public static LPMessaging Instance { get; } = new LPMessaging();

        /// <summary>
        /// An authenticated conversation needs the consumer's JWT; without one it is refused.
        /// </summary>
        public void ShowConversation(LPConversationViewParams conversationViewParams, LPAuthenticationParams authenticationParams)
        {
            if (authenticationParams?.Type == LPAuthenticationType.Authenticated && string.IsNullOrEmpty(authenticationParams.Jwt))
            {
                Console.Error.WriteLine("chat SDK: authentication failed: no JWT");
                return;
            }
            var profile = LPMessagingService.Instance.ConsumerProfile;
            Console.Out.WriteLine($"chat conversation shown in {conversationViewParams?.ContainerViewController?.GetType().Name}: "
                + $"{profile?.FirstName} {profile?.LastName}, {profile?.ContactEmail}, {profile?.Phone}; {authenticationParams?.Type} with {authenticationParams?.Jwt}");
        }
    }
}

namespace WelraRa.Messaging.SDK
{
    public class LPMessagingSDK
    {
        public static LPMessagingSDK Instance { get; } = new LPMessagingSDK();

        public void HandleApnsMessage(NSDictionary userInfo, UIApplication application)
            => Console.Error.WriteLine("chat SDK: handle push message (app)");

        public void HandleApnsMessage(NSDictionary userInfo, UIViewController viewController)
            => Console.Error.WriteLine($"chat SDK: handle push message (from {viewController?.GetType().Name})");

        public bool ShouldDisplayApnsNotification(NSDictionary userInfo) => false;
    }
}

namespace WelraRaMessagingSDK.iOS
{
    public class LPUserProfile : NSObject
    {
        public NSString FirstName { get; set; }

        public NSString LastName { get; set; }

        public NSString Phone { get; set; }

        public NSString ContactEmail { get; set; }
    }

    public class LPMessagingService
    {
        public static LPMessagingService Instance { get; } = new LPMessagingService();

        public void Initialize(LPMessagingSDKdelegate sdkDelegate) => Console.Error.WriteLine("chat SDK: initialize");

        public void Logout() => Console.Error.WriteLine("chat SDK: log out");

        public void Shutdown() => Console.Error.WriteLine("chat SDK: shut down");

        public void WarmStart() => Console.Error.WriteLine("chat SDK: warm start");

        public void RegisterForPushWithData(NSData token, LPMessagingSDKNotificationDelegate notificationDelegate)
            => Console.Error.WriteLine("chat SDK: register for push");

        public void HandleNotification(NSDictionary userInfo) => Console.Error.WriteLine("chat SDK: handle notification");

        internal LPUserProfile ConsumerProfile { get; private set; }

        public void SetConsumerProfile(LPUserProfile profile)
        {
            ConsumerProfile = profile;
            Console.Error.WriteLine($"chat SDK: consumer profile {profile?.FirstName} {profile?.LastName}");
        }
    }

    public class SessionService
    {
        public static SessionService Instance { get; } = new SessionService();

        public void Connect() => Console.Error.WriteLine("chat SDK: connect");
    }

    public class ConversationsService
    {
        public static ConversationsService Instance { get; } = new ConversationsService();

        /// <summary>No conversation here: the count is 0.</summary>
        public void GetUnreadMessageCount(Action<nint> completion, Action<NSError> failure)
        {
            Console.Error.WriteLine("chat SDK: unread message count");
            completion?.Invoke(0);
        }

        /// <summary>Ends the conversation; with clearHistory its messages are deleted too.</summary>
        public void EndConversation(bool clearHistory) => Console.Error.WriteLine($"chat SDK: end conversation (clear history: {clearHistory})");

        public void MarkAsUrgent() => Console.Error.WriteLine("chat SDK: mark conversation urgent");
    }

    public static class LPConversationViewController
    {
        public static void Dismiss() => Console.Error.WriteLine("chat SDK: dismiss conversation");
    }

    public class LPMessagingSDKConfigManager
    {
        public static LPMessagingSDKConfigManager Instance { get; } = new LPMessagingSDKConfigManager();

        public void AddCustomizationConfiguration(object configuration) => Console.Error.WriteLine("chat SDK: customization configuration added");
    }

    public static class LPBarButtonItemExtensions
    {
        public static void ToggleMenu(this UIBarButtonItem button) => Console.Error.WriteLine("chat SDK: toggle menu");
    }
}
