using ObjCRuntime;
using System;

using Foundation;
using UIKit;
using ObjCRuntime;
using CoreGraphics;
using CoreData;
using CoreAnimation;

namespace WelraRa.Messaging
{
	// @interface QuickReplyAction : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK16QuickReplyAction")]
	[DisableDefaultCtor]
	interface QuickReplyAction : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface QuickReplyButton : UIButton
	[BaseType (typeof(UIButton), Name = "_TtC14LPMessagingSDK16QuickReplyButton")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyButton
	{
		// -(void)accessibilityElementDidBecomeFocused;
		[Export ("accessibilityElementDidBecomeFocused")]
		void AccessibilityElementDidBecomeFocused ();

		// -(void)drawRect:(CGRect)rect;
		[Export ("drawRect:")]
		void DrawRect (CGRect rect);
	}

	// @interface QuickReplyButtonDetails : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK23QuickReplyButtonDetails")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyButtonDetails : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface QuickReplyClick : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK15QuickReplyClick")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyClick : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface QuickReplyItem : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK14QuickReplyItem")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyItem : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface QuickReplyLinkAction : QuickReplyAction
	[BaseType (typeof(QuickReplyAction), Name = "_TtC14LPMessagingSDK20QuickReplyLinkAction")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyLinkAction
	{
	}

	// @interface QuickReplyNavigateAction : QuickReplyAction
	[BaseType (typeof(QuickReplyAction), Name = "_TtC14LPMessagingSDK24QuickReplyNavigateAction")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyNavigateAction
	{
	}

	// @interface QuickReplyPublishTextAction : QuickReplyAction
	[BaseType (typeof(QuickReplyAction), Name = "_TtC14LPMessagingSDK27QuickReplyPublishTextAction")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyPublishTextAction
	{
	}

	// @interface QuickReplyStyle : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK15QuickReplyStyle")]
	[DisableDefaultCtor]
	[Sealed]
	interface QuickReplyStyle : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface Slot : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK4Slot")]
	[DisableDefaultCtor]
	[Sealed]
	interface Slot : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface TTRModel : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK8TTRModel")]
	[DisableDefaultCtor]
	[Sealed]
	interface TTRModel : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	/// <summary>
	/// Empty interface that stands for any object conforming to the User protocol. Members go on
	/// the protocol interface below, not here, so this one stays empty.
	/// </summary>
	partial interface IUser
	{
	}

	// @protocol User
	[Protocol (Name = "_TtP14LPMessagingSDK4User_")]
	[BaseType (typeof(NSManagedObject))]
	interface User
	{
		// @property (copy, nonatomic, setter=setUid:) NSString * _Nonnull uid;
		[Abstract]
		[Export ("uid")]
		string Uid { set; }

		// @property (copy, nonatomic, setter=setFirstName:) NSString * _Nonnull firstName;
		[Abstract]
		[Export ("firstName")]
		string FirstName { set; }

		// @property (copy, nonatomic, setter=setLastName:) NSString * _Nonnull lastName;
		[Abstract]
		[Export ("lastName")]
		string LastName { set; }

		// @property (copy, nonatomic, setter=setNickName:) NSString * _Nonnull nickName;
		[Abstract]
		[Export ("nickName")]
		string NickName { set; }

		// @property (copy, nonatomic, setter=setProfileImageURL:) NSString * _Nonnull profileImageURL;
		[Abstract]
		[Export ("profileImageURL")]
		string ProfileImageURL { set; }

		// @property (copy, nonatomic, setter=setCoverImageURL:) NSString * _Nonnull coverImageURL;
		[Abstract]
		[Export ("coverImageURL")]
		string CoverImageURL { set; }

		// @property (copy, nonatomic, setter=setPhoneNumber:) NSString * _Nonnull phoneNumber;
		[Abstract]
		[Export ("phoneNumber")]
		string PhoneNumber { set; }

		// @property (copy, nonatomic, setter=setTypeRaw:) NSString * _Nonnull typeRaw;
		[Abstract]
		[Export ("typeRaw")]
		string TypeRaw { set; }

		// @property (copy, nonatomic, setter=setBio:) NSString * _Nonnull bio;
		[Abstract]
		[Export ("bio")]
		string Bio { set; }

		// @property (nonatomic, strong, setter=setUserMessages:) NSSet<PostMO *> * _Nonnull userMessages;
		[Abstract]
		[Export ("userMessages", ArgumentSemantic.Strong)]
		NSSet UserMessages { set; }

		// @property (nonatomic, setter=setIsSaved:) BOOL isSaved;
		[Abstract]
		[Export ("isSaved")]
		bool IsSaved { set; }

		// @property (copy, nonatomic, setter=setLastUpdated:) NSDate * _Nonnull lastUpdated;
		[Abstract]
		[Export ("lastUpdated", ArgumentSemantic.Copy)]
		NSDate LastUpdated { set; }

		// @property (copy, nonatomic, setter=setEmployeeID:) NSString * _Nonnull employeeID;
		[Abstract]
		[Export ("employeeID")]
		string EmployeeID { set; }
	}

	/// <summary>
	/// Empty interface that stands for any object conforming to the UserProfile protocol. Members
	/// belong on UserProfile below, so this one stays empty.
	/// </summary>
	partial interface IUserProfile
	{
	}

	// @protocol UserProfile
	[Protocol]
	interface UserProfile
	{
		// @property (copy, nonatomic, setter=setEmail:) NSString * _Nonnull email;
		[Abstract]
		[Export ("email")]
		string Email { set; }

		// @property (copy, nonatomic, setter=setFbProfile:) NSString * _Nonnull fbProfile;
		[Abstract]
		[Export ("fbProfile")]
		string FbProfile { set; }

		// @property (copy, nonatomic, setter=setToken:) NSString * _Nonnull token;
		[Abstract]
		[Export ("token")]
		string Token { set; }
	}

	// @interface Utils : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK5Utils")]
	[Sealed]
	interface Utils
	{
		// +(void)delay:(double)delay closure:(void (^ _Nonnull)(void))closure;
		[Static]
		[Export ("delay:closure:")]
		void Delay (double delay, Action closure);
	}
}
