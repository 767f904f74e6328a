using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
using CoreData;
using CoreAnimation;

namespace WelraRa.Messaging
{
	/// <summary>
	/// Every [Native] enum here is backed by long to match NSInteger. Members without explicit
	/// values take their position, so inserting or reordering a member changes the number native
	/// code receives.
	/// </summary>
	[Native]
	public enum LPAccountEnviroment : long
	{
		/// <summary>
		/// Production is pinned to 0, so an unset field of this type means Production. Alpha is 1
		/// and Qa is 2.
		/// </summary>
		Production = 0,
		Alpha,
		Qa
	}

	[Native]
	public enum LPAuthenticationType : long
	{
		Signup,
		Unauthenticated,
		Authenticated
	}

	[Native]
	public enum LPConversationCloseReason : long
	{
		Agent,
		Consumer,
		System
	}

	[Native]
	public enum LPConversationHistoryMaxDaysDateType : long
	{
		StartConversationDate,
		EndConversationDate
	}

	[Native]
	public enum LPConversationsHistoryStateToDisplay : long
	{
		Open,
		Close,
		All
	}

	/// <summary>
	/// The native side matches languages by ordinal: Device is 0, En is 1, and so on through Fil_PH
	/// at 46. New codes go at the end to keep the existing numbers.
	/// </summary>
	[Native]
	public enum LPLanguage : long
	{
		Device,
		En,
		En_GB,
		Pt,
		Pt_PT,
		Fr,
		Ar,
		Bg,
		Cs,
		Da,
		Sr,
		De,
		El,
		He,
		He_IL,
		Es,
		Es_419,
		Et,
		Fi,
		Fr_CA,
		Hi,
		Hr,
		Hu,
		Id,
		It,
		Ja,
		Ko,
		Lt,
		Lv,
		Mk,
		Ms_MY,
		Nb,
		Nl,
		Pl,
		Ro,
		Ru,
		Sl,
		Sk,
		Sv,
		Th,
		Tr,
		Uk,
		Vi,
		Zh,
		Zh_Hans,
		Zh_Hant_hk,
		Fil_PH
	}

	/// <summary>
	/// The levels run from Off at 0 to Trace at 5. Any comparison such as level &gt;= Info depends
	/// on this order.
	/// </summary>
	[Native]
	public enum LPLoggingLevel : long
	{
		Off,
		Error,
		Warning,
		Info,
		Debug,
		Trace
	}

	/// <summary>
	/// Location is 0 and MotionAndFitness is 12. The SDK reads each value as an integer, so append
	/// new types instead of inserting them.
	/// </summary>
	[Native]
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
		Health,
		Homekit,
		MediaLibrary,
		MotionAndFitness
	}

	/// <summary>
	/// All is 0, so a zero-initialised value means All, not None.
	/// </summary>
	[Native]
	public enum LPPusherUnregisterType : long
	{
		All,
		None,
		Agent
	}

	/// <summary>
	/// This enum is also positional, and it is separate from LPLanguage. Pt is 4 here but 3 in
	/// LPLanguage, so never cast one enum to the other.
	/// </summary>
	[Native]
	public enum LPRegionCode : long
	{
		Device,
		Us,
		Uk,
		Br,
		Pt,
		Fr,
		Bg,
		Cz,
		Dk,
		Sp,
		De,
		Gr,
		Il,
		Es419,
		Ee,
		Fi,
		In,
		Hr,
		Hu,
		It,
		Jp,
		Kr,
		Lt,
		Lv,
		Mk,
		No,
		Nl,
		Pl,
		Ro,
		Ru,
		Si,
		Sk,
		Se,
		Th,
		Tr,
		Ua,
		Vn,
		Tw,
		Cn,
		Hk,
		Fil
	}

	[Native]
	public enum LPUrlPreviewStyle : long
	{
		Slim,
		Large
	}

	[Native]
	public enum MessageFrequency : long
	{
		FirstTimeConversation,
		EveryConversation
	}

    /// <summary>
    /// Bottom is 0 and is the value used when none is set.
    /// </summary>
    [Native]
	public enum ScrollPosition : long
	{
		Bottom,
		LastPosition,
		FirstUnreadMessage
	}

	[Native]
	public enum VoiceVideoEndCallButtonType : long
	{
		/// <summary>
		/// Numbering starts at 1, so default(VoiceVideoEndCallButtonType) is 0, which matches no
		/// named member. Check for it before passing an uninitialised field to native code.
		/// </summary>
		Close = 1,
		Hangup = 2
	}

	// @interface AccountWrapper : LPMessagingSDK.BaseWrapper <LPMessagingSDK.IAccount>
	[Internal, Sealed]
	[BaseType (typeof(BaseWrapper))]
	partial interface AccountWrapper : IAccount
	{
		// @property (copy, nonatomic) NSString * _Nullable accountId;
		[Export ("setAccountId:")]
		string AccountId { set; }

		// @property (strong, nonatomic, setter=setBrand:) LPMessagingSDK.Brand * _Nullable brand;
		[Export ("setBrand:", ArgumentSemantic.Strong)]
		Brand Brand { set; }
	}

	// @interface BrandWrapper : LPMessagingSDK.BaseWrapper <LPMessagingSDK.IBrand>
	[Internal, Sealed]
	[BaseType (typeof(BaseWrapper))]
	partial interface BrandWrapper : IBrand
	{
		// @property (copy, nonatomic) NSString * _Nullable iconURL;
		[Export ("setIconURL:")]
		string IconURL { set; }

		// @property (copy, nonatomic) NSString * _Nullable imageURL;
		[Export ("setImageURL:")]
		string ImageURL { set; }

		// @property (copy, nonatomic) NSString * _Nullable logoURL;
		[Export ("setLogoURL:")]
		string LogoURL { set; }

		// @property (copy, nonatomic) NSString * _Nullable name;
		[Export ("setName:")]
		string Name { set; }

		// @property (copy, nonatomic) NSString * _Nullable uid;
		[Export ("setUid:")]
		string Uid { set; }

		// @property (copy, nonatomic) NSString * _Nullable details;
		[Export ("setDetails:")]
		string Details { set; }

		// @property (strong, nonatomic, setter=setBrandCampaigns:) NSSet * _Nullable brandCampaigns;
		[Export ("setBrandCampaigns:", ArgumentSemantic.Strong)]
		NSSet BrandCampaigns { set; }

		// @property (strong, nonatomic, setter=setBrandConversations:) NSSet * _Nullable brandConversations;
		[Export ("setBrandConversations:", ArgumentSemantic.Strong)]
		NSSet BrandConversations { set; }

		// @property (copy, nonatomic, setter=setDateJoined:) NSDate * _Nullable dateJoined;
		[Export ("setDateJoined:", ArgumentSemantic.Copy)]
		NSDate DateJoined { set; }

		// @property (nonatomic, getter=isHidden, setter=setHidden:) BOOL hidden;
		[Export ("setHidden:")]
		bool Hidden { set; }

		// @property (strong, nonatomic, setter=setAccounts:) NSSet * _Nullable accounts;
		[Export ("setAccounts:", ArgumentSemantic.Strong)]
		NSSet Accounts { set; }
	}

	// @interface Brand : NSManagedObject <LPMessagingSDK.IBrand>
	[Abstract]
	[BaseType (typeof(NSManagedObject), Name="_TtC14LPMessagingSDK5Brand")]
	interface Brand : IBrand
	{
	}

	// @interface BrandQuery : NSObject
	[BaseType (typeof(NSObject), Name="_TtC14LPMessagingSDK10BrandQuery")]
	interface BrandQuery
	{
	}

	/// <summary>
	/// The Name attribute gives the Swift mangled class name the runtime looks up. No members are
	/// bound, so only inherited flow-layout API is reachable.
	/// </summary>
	[Sealed]
	[BaseType (typeof(UICollectionViewFlowLayout), Name="_TtC14LPMessagingSDK18CalendarFlowLayout")]
	interface CalendarFlowLayout
	{
	}

	// @interface CampaignWrapper : LPMessagingSDK.BaseWrapper <LPMessagingSDK.ICampaign>
	[Internal, Sealed]
	[BaseType (typeof(BaseWrapper))]
	partial interface CampaignWrapper : ICampaign
	{
		// @property (copy, nonatomic) NSString * _Nullable uid;
		[Export ("setUid:")]
		string Uid { set; }

		// @property (copy, nonatomic) NSString * _Nullable name;
		[Export ("setName:")]
		string Name { set; }

		// @property (copy, nonatomic) NSString * _Nullable image;
		[Export ("setImage:")]
		string Image { set; }

		// @property (strong, nonatomic, setter=setOwnerBrand:) LPMessagingSDK.Brand * _Nullable ownerBrand;
		[Export ("setOwnerBrand:", ArgumentSemantic.Strong)]
		Brand OwnerBrand { set; }
	}

	// @interface ConsumerQuery : LPMessagingSDK.BrandQuery
	[Sealed]
	[BaseType (typeof(BrandQuery), Name="_TtC14LPMessagingSDK13ConsumerQuery")]
	interface ConsumerQuery
	{
	}
}
