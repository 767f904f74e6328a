using System;

using Foundation;
using ObjCRuntime;

namespace WelraRa.Messaging
{
    // Required empty base class declaration for bound types subclassed in Swift.
    // The name specified in the first argument of the Register attribute must
    // match EXACTLY the Swift name of the type, including any Swift module name
    // that the type is nested in.
    [Register("_TtC14LPMessagingSDK14LPCampaignInfo", true)]
    public sealed class LPCampaignInfo : NSObject
    {
        /// <summary>
        /// Only setters are exported, so native code can assign these values but managed code can
        /// never read them back.
        /// </summary>
        public nint CampaignId {
            [Export("setCampaignId:")]
            set { }
        }

        public string ContextId {
            [Export("setContextId:")]
            set { }
        }

        /// <summary>
        /// The nint type follows the platform word size, 32 or 64 bits, matching a native integer
        /// identifier.
        /// </summary>
        public nint EngagementId {
            [Export("setEngagementId:")]
            set { }
        }

        /// <summary>
        /// String identifiers cross to native code as NSString through the binding's marshalling.
        /// </summary>
        public string SessionId {
            [Export("setSessionId:")]
            set { }
        }

        public string VisitorId {
            [Export("setVisitorId:")]
            set { }
        }
    }
}
