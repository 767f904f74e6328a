/*
 * Binds native iOS messaging classes to C# so that app code can call them. Each interface's
 * BaseType Name is the runtime class or protocol name that the native library registers, and each
 * Export string is the exact selector to which the member is routed. DisableDefaultCtor blocks a
 * plain init, so instances have to come from the native side. The properties have setters only.
 * Asynchronous native methods take their completion and failure blocks as Action delegates, so
 * results come back through callbacks. LPMessaging is the main entry point: it holds the two
 * delegates, and its methods that take a conversation query use IConversationParamProtocol
 * objects.
 */
using System;

using ObjCRuntime;
using Foundation;
using UIKit;
using CoreData;

namespace WelraRa.Messaging
{
	// @interface LPConversationScrollConfiguration : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK33LPConversationScrollConfiguration")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPConversationScrollConfiguration
	{
		// @property (nonatomic, readwrite) enum ScrollPosition showConversation;
		[Export ("showConversation", ArgumentSemantic.Assign)]
		ScrollPosition ShowConversation { set; }

		// @property (nonatomic, readwrite) enum ScrollPosition pushNotificationTapped;
		[Export ("pushNotificationTapped", ArgumentSemantic.Assign)]
		ScrollPosition PushNotificationTapped { set; }

		// @property (nonatomic, readwrite) enum ScrollPosition scrollToBottomButtonPressed;
		[Export ("scrollToBottomButtonPressed", ArgumentSemantic.Assign)]
		ScrollPosition ScrollToBottomButtonPressed { set; }

		// @property (nonatomic, readwrite) enum ScrollPosition backgroundToForeground;
		[Export ("backgroundToForeground", ArgumentSemantic.Assign)]
		ScrollPosition BackgroundToForeground { set; }
	}

	// @interface LPConversationViewParams : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK24LPConversationViewParams")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPConversationViewParams
	{
		// @property (strong, nonatomic) UIViewController * _Nullable containerViewController;
		[NullAllowed, Export ("containerViewController", ArgumentSemantic.Retain)]
		UIViewController ContainerViewController { set; }

		// @property (strong, nonatomic) id<LPConversationParamProtocol> _Nullable conversationQuery;
		[NullAllowed, Export ("conversationQuery", ArgumentSemantic.Retain)]
		IConversationParamProtocol ConversationQuery { set; }

		// @property (strong, nonatomic) LPWelcomeMessage * _Nullable welcomeMessage;
		[NullAllowed, Export ("welcomeMessage", ArgumentSemantic.Retain)]
		LPWelcomeMessage WelcomeMessage { set; }
	}

	// @interface LPDatePicker : UIView
	[BaseType (typeof(UIView), Name = "_TtC14LPMessagingSDK12LPDatePicker")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPDatePicker
	{
		// -(void)setNeedsLayout;
		[Export ("setNeedsLayout")]
		void SetNeedsLayout ();
	}

	// @interface LPEngagementDetails : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK19LPEngagementDetails")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPEngagementDetails
	{
		// @property (nonatomic) NSString * _Nonnull contextId;
		[Export ("contextId")]
		string ContextId { set; }

		// @property (nonatomic) NSString * _Nonnull conversationId;
		[Export ("conversationId")]
		string ConversationId { set; }

		// @property (nonatomic) NSString * _Nonnull status;
		[Export ("status")]
		string Status { set; }
	}

	// @interface LPFileMetaDataContainer : NSObject <NSCoding>
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK23LPFileMetaDataContainer")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPFileMetaDataContainer : INSCoding
	{
		// -(void)encodeWithCoder:(NSCoder * _Nonnull)encoder;
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	// @interface LPGetEngagementResponse : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK23LPGetEngagementResponse")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPGetEngagementResponse
	{
		// @property (copy, nonatomic) NSArray<LPEngagementDetails *> * _Nonnull engagementDetails;
		[Export ("engagementDetails", ArgumentSemantic.Copy)]
		LPEngagementDetails[] EngagementDetails { set; }

		// @property (nonatomic) NSString * _Nonnull pageId;
		[Export ("pageId")]
		string PageId { set; }

		// @property (nonatomic) NSString * _Nonnull sessionId;
		[Export ("sessionId")]
		string SessionId { set; }

		// @property (nonatomic) NSString * _Nonnull visitorId;
		[Export ("visitorId")]
		string VisitorId { set; }
	}

	// @interface LPMessaging : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC14LPMessagingSDK11LPMessaging")]
	[DisableDefaultCtor]
	[Sealed]
	interface LPMessaging
	{
		// @property (atomic, weak) id<LPMessagingSDKdelegate> _Nullable delegate;
		[NullAllowed, Export ("delegate", ArgumentSemantic.Weak)]
		NSObject WeakDelegate { set; }

		/// <summary>
		/// Gives a typed view over WeakDelegate: assigning Delegate stores the same object through
		/// the weak "delegate" export. The native side holds only a weak reference, so the app must
		/// keep its own reference to the delegate object, or the object can be collected and
		/// callbacks will stop. An implementation of LPMessagingSDKdelegate must override its four
		/// Abstract members: ObseleteVersion, AuthenticationFailed, TokenExpired and Error. The
		/// other members are optional.
		/// </summary>
		[Wrap ("WeakDelegate")]
		[NullAllowed]
		LPMessagingSDKdelegate Delegate { set; }

		// @property (atomic, weak) id<LPMessagingSDKNotificationDelegate> _Nullable notificationDelegate;
		[NullAllowed, Export ("notificationDelegate", ArgumentSemantic.Weak)]
		NSObject WeakNotificationDelegate { set; }

		/// <summary>
		/// Typed setter over WeakNotificationDelegate, with the same weak-reference rule: hold the
		/// object elsewhere for as long as callbacks are needed. RegisterPushNotificationsWithToken
		/// takes its own notificationDelegate argument. That argument is passed to the native call
		/// separately from this property.
		/// </summary>
		[Wrap ("WeakNotificationDelegate")]
		[NullAllowed]
		LPMessagingSDKNotificationDelegate NotificationDelegate { set; }

		// -(void)addContentToMessageWithText:(NSString * _Nonnull)text;
		[Export ("addContentToMessageWithText:")]
		void AddContentToMessageWithText (string text);

		// -(void)destruct;
		[Export ("destruct")]
		void Destruct ();

		// -(void)dismissUrgent:(id<LPConversationParamProtocol> _Nonnull)conversationQuery;
		[Export ("dismissUrgent:")]
		void DismissUrgent (IConversationParamProtocol conversationQuery);

		// -(void)getEngagementWithConsumerID:(NSString * _Nonnull)consumerID monitoringParams:(LPMonitoringParams * _Nonnull)monitoringParams completion:(void (^ _Nonnull)(LPGetEngagementResponse * _Nullable))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("getEngagementWithConsumerID:monitoringParams:completion:failure:")]
		void GetEngagementWithConsumerID (string consumerID, LPMonitoringParams monitoringParams, Action<LPGetEngagementResponse> completion, Action<NSError> failure);

		// -(void)getEngagementWithIdentities:(LPMonitoringIdentity * _Nonnull[] _Nonnull)identities monitoringParams:(LPMonitoringParams * _Nonnull)monitoringParams completion:(void (^ _Nonnull)(LPGetEngagementResponse * _Nullable))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("getEngagementWithIdentities:monitoringParams:completion:failure:")]
		void GetEngagementWithIdentities (LPMonitoringIdentity[] identities, LPMonitoringParams monitoringParams, Action<LPGetEngagementResponse> completion, Action<NSError> failure);

		// +(void)getUnreadMessagesCount:(id<LPConversationParamProtocol> _Nonnull)conversationQuery completion:(void (^ _Nonnull)(NSInteger))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Static]
		[Export ("getUnreadMessagesCount:completion:failure:")]
		void GetUnreadMessagesCount (IConversationParamProtocol conversationQuery, Action<nint> completion, Action<NSError> failure);

		// -(void)getUnreadMessagesCount:(id<LPConversationParamProtocol> _Nonnull)conversationQuery authenticationParams:(LPAuthenticationParams * _Nonnull)authenticationParams completion:(void (^ _Nonnull)(NSInteger))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("getUnreadMessagesCount:authenticationParams:completion:failure:")]
		void GetUnreadMessagesCount (IConversationParamProtocol conversationQuery, LPAuthenticationParams authenticationParams, Action<nint> completion, Action<NSError> failure);

		// +(void)getUnreadMessagesCountWithBrandID:(NSString * _Nonnull)brandID completion:(void (^ _Nonnull)(NSInteger))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Static]
		[Export ("getUnreadMessagesCountWithBrandID:completion:failure:")]
		void GetUnreadMessagesCountWithBrandID (string brandID, Action<nint> completion, Action<NSError> failure);

		// -(void)handlePush:(NSDictionary * _Nonnull)userInfo;
		[Export ("handlePush:")]
		void HandlePush (NSDictionary userInfo);

		// -(void)handleTapForInAppNotificationWithNotification:(LPNotification * _Nonnull)notification;
		[Export ("handleTapForInAppNotificationWithNotification:")]
		void HandleTapForInAppNotificationWithNotification (LPNotification notification);

		// -(void)isRegisteredForPushNotifications:(id<LPConversationParamProtocol> _Nonnull)conversationQuery authenticationParams:(LPAuthenticationParams * _Nonnull)authenticationParams token:(NSData * _Nonnull)token alternateBundleID:(NSString * _Nonnull)alternateBundleID completion:(void (^ _Nonnull)(BOOL))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("isRegisteredForPushNotifications:authenticationParams:token:alternateBundleID:completion:failure:")]
		void IsRegisteredForPushNotifications (IConversationParamProtocol conversationQuery, LPAuthenticationParams authenticationParams, NSData token, string alternateBundleID, Action<bool> completion, Action<NSError> failure);

		// -(void)logout;
		[Export ("logout")]
		void Logout ();

		// -(void)logoutWithCompletion:(void (^ _Nonnull)())completion failure:(void (^ _Nonnull)(NSArray<NSError *> * _Nonnull))failure;
		[Export ("logoutWithCompletion:failure:")]
		void LogoutWithCompletion (Action completion, Action<NSArray<NSError>> failure);

		// -(void)logoutWithUnregisterType:(LPPusherUnregisterType)unregisterType completion:(void (^ _Nonnull)())completion failure:(void (^ _Nonnull)(NSArray<NSError *> * _Nonnull))failure;
		[Export ("logoutWithUnregisterType:completion:failure:")]
		void LogoutWithUnregisterType (LPPusherUnregisterType unregisterType, Action completion, Action<NSArray<NSError>> failure);

		// -(void)markAsUrgent:(id<LPConversationParamProtocol> _Nonnull)conversationQuery;
		[Export ("markAsUrgent:")]
		void MarkAsUrgent (IConversationParamProtocol conversationQuery);

		// -(void)printAllLocalizedKeys;
		[Export ("printAllLocalizedKeys")]
		void PrintAllLocalizedKeys ();

		// -(void)printSupportedLanguages;
		[Export ("printSupportedLanguages")]
		void PrintSupportedLanguages ();

		// -(void)printSupportedRegions;
		[Export ("printSupportedRegions")]
		void PrintSupportedRegions ();

		// -(void)reconnect:(id<LPConversationParamProtocol> _Nonnull)conversationQuery authenticationCode:(NSString * _Nonnull)authenticationCode;
		[Export ("reconnect:authenticationCode:")]
		void Reconnect (IConversationParamProtocol conversationQuery, string authenticationCode);

		// -(void)reconnect:(id<LPConversationParamProtocol> _Nonnull)conversationQuery authenticationParams:(LPAuthenticationParams * _Nonnull)authenticationParams;
		[Export ("reconnect:authenticationParams:")]
		void Reconnect (IConversationParamProtocol conversationQuery, LPAuthenticationParams authenticationParams);

		// -(void)registerPushNotificationsWithToken:(NSData * _Nonnull)token notificationDelegate:(id<LPMessagingSDKNotificationDelegate> _Nonnull)notificationDelegate alternateBundleID:(NSString * _Nonnull)alternateBundleID authenticationParams:(LPAuthenticationParams * _Nonnull)authenticationParams;
		[Export ("registerPushNotificationsWithToken:notificationDelegate:alternateBundleID:authenticationParams:")]
		void RegisterPushNotificationsWithToken (NSData token, LPMessagingSDKNotificationDelegate notificationDelegate, string alternateBundleID, LPAuthenticationParams authenticationParams);

		// -(void)registerVoipPushNotificationsWithToken:(NSData * _Nonnull)token alternateBundleID:(NSString * _Nonnull)alternateBundleID;
		[Export ("registerVoipPushNotificationsWithToken:alternateBundleID:")]
		void RegisterVoipPushNotificationsWithToken (NSData token, string alternateBundleID);

		// -(void)removeConversation:(id<LPConversationParamProtocol> _Nonnull)conversationQuery;
		[Export ("removeConversation:")]
		void RemoveConversation (IConversationParamProtocol conversationQuery);

		// -(void)resolveConversation:(id<LPConversationParamProtocol> _Nonnull)conversationQuery;
		[Export ("resolveConversation:")]
		void ResolveConversation (IConversationParamProtocol conversationQuery);

		// +(void)resolveConversation:(Conversation * _Nonnull)conversation;
		[Static]
		[Export ("resolveConversation:")]
		void ResolveConversation (Conversation conversation);

		// +(void)resolveConversationForConversationQuery:(id<LPConversationParamProtocol> _Nonnull)conversationQuery;
		[Static]
		[Export ("resolveConversationForConversationQuery:")]
		void ResolveConversationForConversationQuery (IConversationParamProtocol conversationQuery);

		// -(void)sendSDEWithConsumerID:(NSString * _Nonnull)consumerID monitoringParams:(LPMonitoringParams * _Nonnull)monitoringParams completion:(void (^ _Nonnull)(LPSendSDEResponse * _Nullable))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("sendSDEWithConsumerID:monitoringParams:completion:failure:")]
		void SendSDEWithConsumerID (string consumerID, LPMonitoringParams monitoringParams, Action<LPSendSDEResponse> completion, Action<NSError> failure);

		// -(void)sendSDEWithIdentities:(LPMonitoringIdentity * _Nonnull[] _Nonnull)identities monitoringParams:(LPMonitoringParams * _Nonnull)monitoringParams completion:(void (^ _Nonnull)(LPSendSDEResponse * _Nullable))completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("sendSDEWithIdentities:monitoringParams:completion:failure:")]
		void SendSDEWithIdentities (LPMonitoringIdentity[] identities, LPMonitoringParams monitoringParams, Action<LPSendSDEResponse> completion, Action<NSError> failure);

		// -(void)setAuthenticationParamsWithAuthenticationParams:(LPAuthenticationParams * _Nullable)authenticationParams brandID:(NSString * _Nonnull)brandID;
		[Export ("setAuthenticationParamsWithAuthenticationParams:brandID:")]
		void SetAuthenticationParamsWithAuthenticationParams ([NullAllowed] LPAuthenticationParams authenticationParams, string brandID);

		// -(void)setCustomButton:(UIImage * _Nullable)image;
		[Export ("setCustomButton:")]
		void SetCustomButton ([NullAllowed] UIImage image);

		// -(void)setDataMaskingEnabledWithEnabled:(BOOL)enabled;
		[Export ("setDataMaskingEnabledWithEnabled:")]
		void SetDataMaskingEnabledWithEnabled (bool enabled);

		// -(void)setLoggingLevelWithLevel:(LPLoggingLevel)level;
		[Export ("setLoggingLevelWithLevel:")]
		void SetLoggingLevelWithLevel (LPLoggingLevel level);

		// -(void)setPushNotificationTapped;
		[Export ("setPushNotificationTapped")]
		void SetPushNotificationTapped ();

		// +(void)setPusherTokenWithToken:(NSData * _Nonnull)token alternateBundleID:(NSString * _Nonnull)alternateBundleID;
		[Static]
		[Export ("setPusherTokenWithToken:alternateBundleID:")]
		void SetPusherTokenWithToken (NSData token, string alternateBundleID);

		// +(void)setPusherVoipTokenWithToken:(NSData * _Nonnull)token alternateBundleID:(NSString * _Nonnull)alternateBundleID;
		[Static]
		[Export ("setPusherVoipTokenWithToken:alternateBundleID:")]
		void SetPusherVoipTokenWithToken (NSData token, string alternateBundleID);

		// -(void)setUserProfile:(LPUser * _Nullable)lpuser brandID:(NSString * _Nonnull)brandID;
		[Export ("setUserProfile:brandID:")]
		void SetUserProfile ([NullAllowed] LPUser lpuser, string brandID);

		// -(void)showConversation:(LPConversationViewParams * _Nonnull)conversationViewParams authenticationParams:(LPAuthenticationParams * _Nonnull)authenticationParams;
		[Export ("showConversation:authenticationParams:")]
		void ShowConversation (LPConversationViewParams conversationViewParams, LPAuthenticationParams authenticationParams);

		// -(void)toggleChatActions:(NSString * _Nonnull)accountID sender:(UIBarButtonItem * _Nullable)sender;
		[Export ("toggleChatActions:sender:")]
		void ToggleChatActions (string accountID, [NullAllowed] UIBarButtonItem sender);

		// +(void)unregisterPusher:(Brand * _Nonnull)brand completion:(void (^ _Nonnull)())completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Static]
		[Export ("unregisterPusher:completion:failure:")]
		void UnregisterPusher (Brand brand, Action completion, Action<NSError> failure);

		// -(void)unregisterPusherWithBrandId:(NSString * _Nonnull)brandId unregisterType:(LPPusherUnregisterType)unregisterType completion:(void (^ _Nonnull)())completion failure:(void (^ _Nonnull)(NSError * _Nullable))failure;
		[Export ("unregisterPusherWithBrandId:unregisterType:completion:failure:")]
		void UnregisterPusherWithBrandId (string brandId, LPPusherUnregisterType unregisterType, Action completion, Action<NSError> failure);
	}

	// @protocol LPMessagingSDKdelegate <NSObject>
	[Protocol (Name = "_TtP14LPMessagingSDK23LPMessagingSDKdelegate_")]
	[Model]
	[BaseType (typeof(NSObject))]
	interface LPMessagingSDKdelegate
	{
		// @required -(void)LPMessagingSDKObseleteVersion:(NSError * _Nonnull)error;
		[Abstract]
		[Export ("LPMessagingSDKObseleteVersion:")]
		void LPMessagingSDKObseleteVersion (NSError error);

		// @optional -(void)LPMessagingSDKActionsMenuToggled:(BOOL)toggled;
		[Sealed]
		[Export ("LPMessagingSDKActionsMenuToggled:")]
		void LPMessagingSDKActionsMenuToggled (bool toggled);

		// @optional -(void)LPMessagingSDKAgentAvatarTapped:(LPUser * _Nonnull)agent;
		[Sealed]
		[Export ("LPMessagingSDKAgentAvatarTapped:")]
		void LPMessagingSDKAgentAvatarTapped (LPUser agent);

		// @optional -(void)LPMessagingSDKAgentDetails:(LPUser * _Nonnull)agent;
		[Export ("LPMessagingSDKAgentDetails:")]
		void LPMessagingSDKAgentDetails (LPUser agent);

		// @optional -(void)LPMessagingSDKAgentIsTypingStateChanged:(BOOL)isTyping;
		[Export ("LPMessagingSDKAgentIsTypingStateChanged:")]
		void LPMessagingSDKAgentIsTypingStateChanged (bool isTyping);

		// @optional -(void)LPMessagingSDKCSATScoreSubmissionDidFinish:(NSString * _Nonnull)brandID rating:(NSInteger)rating;
		[Export ("LPMessagingSDKCSATScoreSubmissionDidFinish:rating:")]
		void LPMessagingSDKCSATScoreSubmissionDidFinish (string brandID, nint rating);

		// @optional -(void)LPMessagingSDKCertPinningFailed:(NSError * _Nonnull)error;
		[Sealed]
		[Export ("LPMessagingSDKCertPinningFailed:")]
		void LPMessagingSDKCertPinningFailed (NSError error);

		// @optional -(void)LPMessagingSDKConnectionRetriesFailed:(NSError * _Nonnull)error;
		[Export ("LPMessagingSDKConnectionRetriesFailed:")]
		void LPMessagingSDKConnectionRetriesFailed (NSError error);

		// @optional -(void)LPMessagingSDKConnectionStateChanged:(BOOL)isReady brandID:(NSString * _Nonnull)brandID;
		[Export ("LPMessagingSDKConnectionStateChanged:brandID:")]
		void LPMessagingSDKConnectionStateChanged (bool isReady, string brandID);

		// @optional -(void)LPMessagingSDKConversationCSATDidLoad:(NSString * _Nonnull)conversationID;
		[Export ("LPMessagingSDKConversationCSATDidLoad:")]
		void LPMessagingSDKConversationCSATDidLoad (string conversationID);

		// @optional -(void)LPMessagingSDKConversationCSATDismissedOnSubmittion:(NSString * _Nonnull)conversationID;
		[Export ("LPMessagingSDKConversationCSATDismissedOnSubmittion:")]
		void LPMessagingSDKConversationCSATDismissedOnSubmittion (string conversationID);

		// @optional -(void)LPMessagingSDKConversationCSATSkipped:(NSString * _Nonnull)conversationID;
		[Export ("LPMessagingSDKConversationCSATSkipped:")]
		void LPMessagingSDKConversationCSATSkipped (string conversationID);

		// @optional -(void)LPMessagingSDKConversationEnded:(NSString * _Nonnull)conversationID;
		[Export ("LPMessagingSDKConversationEnded:")]
		void LPMessagingSDKConversationEnded (string conversationID);

		// @optional -(void)LPMessagingSDKConversationEnded:(NSString * _Nonnull)conversationID closeReason:(LPConversationCloseReason)closeReason;
		[Sealed]
		[Export ("LPMessagingSDKConversationEnded:closeReason:")]
		void LPMessagingSDKConversationEnded (string conversationID, LPConversationCloseReason closeReason);

		// @optional -(void)LPMessagingSDKConversationStarted:(NSString * _Nonnull)conversationID;
		[Export ("LPMessagingSDKConversationStarted:")]
		void LPMessagingSDKConversationStarted (string conversationID);

		// @optional -(void)LPMessagingSDKConversationViewControllerDidDismiss;
		[Export ("LPMessagingSDKConversationViewControllerDidDismiss")]
		void LPMessagingSDKConversationViewControllerDidDismiss ();

		// @optional -(void)LPMessagingSDKCustomButtonTapped;
		[Sealed]
		[Export ("LPMessagingSDKCustomButtonTapped")]
		void LPMessagingSDKCustomButtonTapped ();

		// @optional -(void)LPMessagingSDKHasConnectionError:(NSString * _Nonnull)error;
		[Export ("LPMessagingSDKHasConnectionError:")]
		void LPMessagingSDKHasConnectionError (string error);

		// @optional -(void)LPMessagingSDKOffHoursStateChanged:(BOOL)isOffHours brandID:(NSString * _Nonnull)brandID;
		[Export ("LPMessagingSDKOffHoursStateChanged:brandID:")]
		void LPMessagingSDKOffHoursStateChanged (bool isOffHours, string brandID);

		// @optional -(void)LPMessagingSDKPushRegistrationDidFail:(NSError * _Nullable)error;
		[Sealed]
		[Export ("LPMessagingSDKPushRegistrationDidFail:")]
		void LPMessagingSDKPushRegistrationDidFail ([NullAllowed] NSError error);

		// @optional -(void)LPMessagingSDKPushRegistrationDidFinish;
		[Sealed]
		[Export ("LPMessagingSDKPushRegistrationDidFinish")]
		void LPMessagingSDKPushRegistrationDidFinish ();

		// @required -(void)LPMessagingSDKAuthenticationFailed:(NSError * _Nonnull)error;
		[Abstract]
		[Export ("LPMessagingSDKAuthenticationFailed:")]
		void LPMessagingSDKAuthenticationFailed (NSError error);

		// @optional -(void)LPMessagingSDKUnauthenticatedUserExpired;
		[Sealed]
		[Export ("LPMessagingSDKUnauthenticatedUserExpired")]
		void LPMessagingSDKUnauthenticatedUserExpired ();

		// @optional -(void)LPMessagingSDKUserDeniedPermission:(LPPermissionTypes)permissionType;
		[Export ("LPMessagingSDKUserDeniedPermission:")]
		void LPMessagingSDKUserDeniedPermission (LPPermissionTypes permissionType);

		// @required -(void)LPMessagingSDKTokenExpired:(NSString * _Nonnull)brandID;
		[Abstract]
		[Export ("LPMessagingSDKTokenExpired:")]
		void LPMessagingSDKTokenExpired (string brandID);

		// @required -(void)LPMessagingSDKError:(NSError * _Nonnull)error;
		[Abstract]
		[Export ("LPMessagingSDKError:")]
		void LPMessagingSDKError (NSError error);

		// @optional -(void)LPMessagingStepupFailed:(NSError * _Nonnull)error;
		[Sealed]
		[Export ("LPMessagingStepupFailed:")]
		void LPMessagingStepupFailed (NSError error);
	}
}
