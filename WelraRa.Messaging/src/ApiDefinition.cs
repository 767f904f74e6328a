using System;

using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
using CoreData;
using CoreAnimation;

namespace WelraRa.Messaging
{
	// @protocol IMessage <NSObject>
	[Protocol, Model]
	[BaseType (typeof(NSObject), Name="_TtP14LPMessagingSDK8IMessage_")]
	interface IMessage
	{
		// @property (copy, nonatomic, setter=setTimestamp:) NSDate * _Nonnull timestamp;
		[Abstract]
		[Export ("timestamp", ArgumentSemantic.Copy)]
		NSDate Timestamp { get; set; }

		// @property (copy, nonatomic) NSString * _Nonnull content;
		[Abstract]
		[Export ("content")]
		string Content { get; set; }

		// @property (copy, nonatomic) NSString * _Nonnull uid;
		[Abstract]
		[Export ("uid")]
		string Uid { get; set; }

		// @property (copy, nonatomic, setter=setStatusRaw:) NSString * _Nullable statusRaw;
		[Abstract]
		[Export ("statusRaw")]
		string StatusRaw { get; set; }

		// @property (copy, nonatomic, setter=setContentType:) NSString * _Nullable contentType;
		[Abstract]
		[Export ("contentType")]
		string ContentType { get; set; }

		// @property (copy, nonatomic, setter=setMessageType:) NSString * _Nullable messageType;
		[Abstract]
		[Export ("messageType")]
		string MessageType { get; set; }

		// @property (copy, nonatomic, setter=setEventId:) NSString * _Nullable eventId;
		[Abstract]
		[Export ("eventId")]
		string EventId { get; set; }

		// @property (strong, nonatomic, setter=setCustomBoards:) NSOrderedSet * _Nonnull customBoards;
		[Abstract]
		[Export ("customBoards", ArgumentSemantic.Strong)]
		NSOrderedSet CustomBoards { get; set; }

		// @property (copy, nonatomic, setter=setLinkPreviewState:) NSString * _Nullable linkPreviewState;
		[Abstract]
		[Export ("linkPreviewState")]
		string LinkPreviewState { get; set; }

		// @property (nonatomic, setter=setPresented:) BOOL presented;
		[Abstract]
		[Export ("presented")]
		bool Presented { get; set; }

		// @property (copy, nonatomic, setter=set_lastSendingTimestamp:) NSDate * _Nullable _lastSendingTimestamp;
		[Abstract]
		[Export ("_lastSendingTimestamp", ArgumentSemantic.Copy)]
		NSDate _lastSendingTimestamp { get; set; }

		// @property (copy, nonatomic, setter=setDistributionTypeRaw:) NSString * _Nullable distributionTypeRaw;
		[Abstract]
		[Export ("distributionTypeRaw")]
		string DistributionTypeRaw { get; set; }

		// @property (nonatomic, setter=setCarouselCurrentPage:) NSInteger carouselCurrentPage;
		[Abstract]
		[Export ("carouselCurrentPage")]
		nint CarouselCurrentPage { get; set; }

		// @property (copy, nonatomic, setter=setBoardsBuildFailed:) void (^ _Nullable)(NSError * _Nonnull) boardsBuildFailed;
		[Abstract]
		[NullAllowed, Export ("boardsBuildFailed", ArgumentSemantic.Copy)]
		Action<NSError> BoardsBuildFailed { get; set; }

		// @property (copy, nonatomic) NSString * _Nonnull timestampRepresentation;
		[Abstract]
		[Export ("timestampRepresentation")]
		string TimestampRepresentation { get; set; }

		// @property (copy, nonatomic) NSDate * _Nonnull requestedToShowSendingState;
		[Abstract]
		[Export ("requestedToShowSendingState", ArgumentSemantic.Copy)]
		NSDate RequestedToShowSendingState { get; set; }

		// @property (copy, nonatomic) NSDictionary<NSString *,id>[] _Nullable messageMetadata;
		[Abstract]
		[NullAllowed, Export ("messageMetadata", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject>[] MessageMetadata { get; set; }

		// @property (copy, nonatomic, setter=setMaskedContent:) NSString * _Nullable maskedContent;
		[Abstract]
		[NullAllowed, Export ("maskedContent")]
		string MaskedContent { get; set; }

		// @property (nonatomic, setter=setIsFirstUnreadMessage:) BOOL isFirstUnreadMessage;
		[Abstract]
		[Export ("isFirstUnreadMessage")]
		bool IsFirstUnreadMessage { get; set; }

		// @property (copy, nonatomic, setter=setUnreadMessageDividerString:) NSString * _Nonnull unreadMessageDividerString;
		[Abstract]
		[Export ("unreadMessageDividerString")]
		string UnreadMessageDividerString { get; set; }

		// @property (copy, nonatomic) NSString * _Nonnull sectionIdentifier;
		[Abstract]
		[Export ("sectionIdentifier")]
		string SectionIdentifier { get; }
	}

	// @protocol IUser <NSObject>
	[Protocol, Model]
	[BaseType (typeof(NSObject), Name="_TtP14LPMessagingSDK5IUser_")]
	partial interface IUser
	{
		// @property (copy, nonatomic) NSString * _Nonnull uid;
		[Abstract]
		[Export ("uid")]
		string Uid { get; set; }

		// @property (copy, nonatomic, setter=setFirstName:) NSString * _Nullable firstName;
		[Abstract]
		[Export ("firstName")]
		string FirstName { get; set; }

		// @property (copy, nonatomic, setter=setLastName:) NSString * _Nullable lastName;
		[Abstract]
		[Export ("lastName")]
		string LastName { get; set; }

		// @property (copy, nonatomic, setter=setNickName:) NSString * _Nullable nickName;
		[Abstract]
		[Export ("nickName")]
		string NickName { get; set; }

		// @property (copy, nonatomic, setter=setProfileImageURL:) NSString * _Nullable profileImageURL;
		[Abstract]
		[Export ("profileImageURL")]
		string ProfileImageURL { get; set; }

		// @property (copy, nonatomic, setter=setCoverImageURL:) NSString * _Nullable coverImageURL;
		[Abstract]
		[Export ("coverImageURL")]
		string CoverImageURL { get; set; }

		// @property (copy, nonatomic) NSString * _Nullable phoneNumber;
		[Abstract]
		[Export ("phoneNumber")]
		string PhoneNumber { get; set; }

		// @property (copy, nonatomic, setter=setTypeRaw:) NSString * _Nonnull typeRaw;
		[Abstract]
		[Export ("typeRaw")]
		string TypeRaw { get; set; }

		// @property (copy, nonatomic) NSString * _Nullable bio;
		[Abstract]
		[Export ("bio")]
		string Bio { get; set; }

		// @property (strong, nonatomic, setter=setUserMessages:) NSSet * _Nonnull userMessages;
		[Abstract]
		[Export ("userMessages", ArgumentSemantic.Strong)]
		NSSet UserMessages { get; set; }

		// @property (nonatomic, setter=setIsSaved:) BOOL isSaved;
		[Abstract]
		[Export ("isSaved")]
		bool IsSaved { get; set; }

		// @property (copy, nonatomic, setter=setLastUpdated:) NSDate * _Nonnull lastUpdated;
		[Abstract]
		[Export ("lastUpdated", ArgumentSemantic.Copy)]
		NSDate LastUpdated { get; set; }

		// @property (copy, nonatomic, setter=setEmployeeID:) NSString * _Nullable employeeID;
		[Abstract]
		[Export ("employeeID")]
		string EmployeeID { get; set; }
	}

	// @protocol IUserProfile <NSObject>
	[Protocol, Model]
	[BaseType (typeof(NSObject), Name="_TtP14LPMessagingSDK12IUserProfile_")]
	partial interface IUserProfile
	{
		// @property (copy, nonatomic) NSString * _Nullable email;
		[Abstract]
		[Export ("email")]
		string Email { get; set; }

		// @property (copy, nonatomic) NSString * _Nullable fbProfile;
		[Abstract]
		[Export ("fbProfile")]
		string FbProfile { get; set; }

		// @property (copy, nonatomic) NSString * _Nullable token;
		[Abstract]
		[Export ("token")]
		string Token { get; set; }
	}
}
