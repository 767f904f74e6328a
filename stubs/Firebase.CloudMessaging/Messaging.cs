// Stand-in for Firebase Cloud Messaging (native, not served here): the messaging instance with its
// registration (FCM) token, made once per run, and its delegate, which is handed the token (on the
// main thread) when it is set. No messages arrive here.
using System;
using Foundation;

namespace Firebase.CloudMessaging
{
    public interface IMessagingDelegate
    {
        void DidRefreshRegistrationToken(Messaging messaging, string fcmToken);
    }

    public class Messaging : NSObject
    {
        private bool _shouldEstablishDirectChannel;

        public static Messaging SharedInstance { get; } = new Messaging();

        public string FcmToken { get; } = Guid.NewGuid().ToString("N");

        private IMessagingDelegate _delegate;

        /// <summary>Handed the token when set, and told when it changes (it does not change here).</summary>
        public IMessagingDelegate Delegate
        {
            get => _delegate;
            set
            {
                _delegate = value;
                BeginInvokeOnMainThread(() => value?.DidRefreshRegistrationToken(this, FcmToken));
            }
        }

        public bool ShouldEstablishDirectChannel
        {
            get => _shouldEstablishDirectChannel;
            set
            {
                _shouldEstablishDirectChannel = value;
                Console.Error.WriteLine($"Firebase messaging: direct channel {(value ? "on" : "off")}");
            }
        }
    }
}
