using System;

using Foundation;
using ObjCRuntime;

#pragma warning disable 169

namespace Dorrizo
{
    /// <summary>
    /// Protocol the native SDK calls back through. DisplayInAppMessage is abstract, so every
    /// implementation must supply it, and the returned bool goes straight back to the native
    /// caller.
    /// </summary>
    [BaseType(typeof(NSObject), Name = "Dorrizo_SDKDelegate")]
    [Model]
    public interface Dorrizo_SDKDelegate
    {
        // required
        // -(bool)displayInAppMessage:(NSDictionary*)data;
        [Export("displayInAppMessage:")]
		[Abstract]
        bool DisplayInAppMessage(NSDictionary data);
    }

    // @interface Dorrizo_SDK : NSObject
    [BaseType(typeof(NSObject), Name = "Dorrizo_SDK")]
    interface Dorrizo_SDK
    {
        /// <summary>
        /// Strongly typed view over WeakDelegate. The native property is weak, so the managed
        /// handler object must be kept alive elsewhere or callbacks stop once it is collected.
        /// </summary>
        [Wrap("WeakDelegate")]
        [NullAllowed]
        Dorrizo_SDKDelegate Delegate { set; }

        // @property (nonatomic, strong) NSString * integrationKey;
        [Export("integrationKey", ArgumentSemantic.Strong)]
        string IntegrationKey { set; }

        // @property (nonatomic, strong) NSString * marketingHost;
        [Export("marketingHost", ArgumentSemantic.Strong)]
        string MarketingHost { set; }

        // @property (nonatomic, assign) NSTimeInterval requestTimeout;
        [Export("requestTimeout")]
        double RequestTimeout { set; }

        // @property (nonatomic, strong) NSString * trackingHost;
        [Export("trackingHost", ArgumentSemantic.Strong)]
        string TrackingHost { set; }

        // -(void)registerDevice:(NSData *)token :(NSString *)userKey :(NSDictionary *)additionalParams;
        [Export("registerDevice:::")]
        void RegisterDevice(NSData token, string userKey, NSDictionary additionalParams);

        // -(void)track:(NSString *)deliveryId :(NSString *)broadlogId :(NSString *)tagId;
        [Export("track:::")]
        void Track(string deliveryId, string broadlogId, string tagId);

        // -(void)track:(NSDictionary *)launchOptions :(NSString *)tagId;
        [Export("track::")]
        void Track(NSDictionary launchOptions, string tagId);

        // @property (nonatomic, weak) id<Dorrizo_SDKDelegate> _Nullable delegate;
        [NullAllowed, Export("delegate", ArgumentSemantic.Weak)]
        NSObject WeakDelegate { set; }
    }
}
