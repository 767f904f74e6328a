// Stand-in for Firebase Cloud Messaging (native, not served here): the messaging instance with its
// registration (FCM) token, made once per run, and its delegate. No messages arrive here.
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

        /// <summary>Told when the token changes (it does not change here).</summary>
        public IMessagingDelegate Delegate { get; set; }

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
