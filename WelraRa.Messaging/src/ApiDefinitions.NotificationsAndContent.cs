/*
 * Declares Xamarin.iOS binding definitions that the binding generator turns into C# proxies for
 * classes and a delegate model of a native iOS messaging framework. Each interface names its
 * native superclass through BaseType and, where Name is given, the runtime class name the proxy
 * registers against, which differs from the C# interface name. Each Export ties one C# member to
 * one Objective-C selector. Every property here is setter-only, so C# code can push values such as
 * notification text, user details, monitoring parameters and message fields into native objects
 * but cannot read them back through these bindings.
 */
using Foundation;
using System;
using UIKit;
using CoreData;
using ObjCRuntime;
using CoreGraphics;
using CoreAnimation;

namespace WelraRa.Messaging {
	/// <summary>
	/// Model makes this an NSObject subclass that app code derives from and overrides, so an
	/// instance can be handed to native code, which invokes the two exported selectors on it; each
	/// callback receives the LPNotification bound below.
	/// </summary>
	[BaseType (typeof (NSObject))]
	[Model]
	interface LPMessagingSDKNotificationDelegate : ILPMessagingSDKNotificationDelegate
	{
		[Export ("LPMessagingSDKNotificationWithDidReceivePushNotification:")]
		void LPMessagingSDKNotificationWithDidReceivePushNotification (LPNotification notification);

		[Export ("LPMessagingSDKNotificationWithNotificationTapped:")]
		void LPMessagingSDKNotificationWithNotificationTapped (LPNotification notification);
	}

	/// <summary>
	/// An empty body binds only the type: C# can hold and pass instances but reaches none of the
	/// native members through this binding.
	/// </summary>
	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK23LPMonitoringDataManager")]
	interface LPMonitoringDataManager
	{
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK20LPMonitoringIdentity")]
	interface LPMonitoringIdentity
	{
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK22LPMonitoringInitParams")]
	interface LPMonitoringInitParams
	{
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK18LPMonitoringParams")]
	interface LPMonitoringParams
	{
		/// <summary>
		/// The array of dictionaries is marshalled as an NSArray of NSDictionary objects; Copy
		/// matches the copy attribute of the native property.
		/// </summary>
		[Export ("setEngagementAttributes:", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject>[] EngagementAttributes { set; }

		[Export ("setEntryPoints:", ArgumentSemantic.Copy)]
		string[] EntryPoints { set; }

		[Export ("setPageId:")]
		string PageId { set; }
	}

	/// <summary>
	/// Conformance to NSCoding lets an instance be archived through encodeWithCoder:, exposed in C#
	/// as EncodeTo. ProActiveData and User use Retain, so the native object keeps a strong
	/// reference to whatever is assigned.
	/// </summary>
	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK14LPNotification")]
	interface LPNotification : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);

		[Export ("setAccountID:")]
		string AccountID { set; }

		[Export ("setBody:")]
		string Body { set; }

		[Export ("setIsRemote:")]
		bool IsRemote { set; }

		[Export ("setProActiveData:", ArgumentSemantic.Retain)]
		ProactiveNotificationData ProActiveData { set; }

		[Export ("setText:")]
		string Text { set; }

		[Export ("setUser:", ArgumentSemantic.Retain)]
		LPUser User { set; }
	}

	/// <summary>
	/// NSOperation subclass exporting start, main and cancel plus setters for the executing and
	/// finished flags. An operation queue reads isExecuting and isFinished to track the operation's
	/// state, and these setters write those flags.
	/// </summary>
	[BaseType (typeof (NSOperation), Name="_TtC14LPMessagingSDK11LPOperation")]
	interface LPOperation
	{
		[Export ("cancel")]
		void Cancel ();

		/// <summary>
		/// Calling Main directly runs the work on the caller's thread and skips the readiness and
		/// cancellation checks that Start performs; a queue calls start itself.
		/// </summary>
		[Export ("main")]
		void Main ();

		[Export ("setExecuting:")]
		bool Executing { set; }

		[Export ("setFinished:")]
		bool Finished { set; }

		[Export ("start")]
		void Start ();
	}

	/// <summary>
	/// Although it derives from UIControl, it exports the UIPickerViewDelegate selection callback,
	/// so it can act as a picker's delegate; row and component arrive as nint, the NSInteger
	/// mapping.
	/// </summary>
	[BaseType (typeof (UIControl), Name="_TtC14LPMessagingSDK12LPPickerView")]
	interface LPPickerView
	{
		[Export ("pickerView:didSelectRow:inComponent:")]
		void PickerView (UIPickerView pickerView, nint row, nint component);
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK17LPSendSDEResponse")]
	interface LPSendSDEResponse
	{
		[Export ("setPageId:")]
		string PageId { set; }

		[Export ("setSessionId:")]
		string SessionId { set; }

		[Export ("setVisitorId:")]
		string VisitorId { set; }
	}

	/// <summary>
	/// UIView subclass exporting three UIScrollViewDelegate callbacks, which a scroll view sends
	/// its delegate when dragging begins, when deceleration stops and when an animated scroll ends.
	/// </summary>
	[BaseType (typeof (UIView), Name="_TtC14LPMessagingSDK19LPStructuredContent")]
	interface LPStructuredContent
	{
		[Export ("scrollViewDidEndDecelerating:")]
		void ScrollViewDidEndDecelerating (UIScrollView scrollView);

		[Export ("scrollViewDidEndScrollingAnimation:")]
		void ScrollViewDidEndScrollingAnimation (UIScrollView scrollView);

		[Export ("scrollViewWillBeginDragging:")]
		void ScrollViewWillBeginDragging (UIScrollView scrollView);
	}

	/// <summary>
	/// Base for the action types declared below: each names this type in its BaseType and inherits
	/// EncodeTo from it without redeclaring it.
	/// </summary>
	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK25LPStructuredContentAction")]
	interface LPStructuredContentAction : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	[BaseType (typeof (LPStructuredContentAction), Name="_TtC14LPMessagingSDK40LPStructuredContentAppointmentListAction")]
	interface LPStructuredContentAppointmentListAction
	{
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK24LPStructuredContentClick")]
	interface LPStructuredContentClick : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	[BaseType (typeof (LPStructuredContentAction), Name="_TtC14LPMessagingSDK35LPStructuredContentDatePickerAction")]
	interface LPStructuredContentDatePickerAction
	{
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK23LPStructuredContentItem")]
	interface LPStructuredContentItem : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK32LPStructuredContentItemContainer")]
	interface LPStructuredContentItemContainer : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	[BaseType (typeof (LPStructuredContentAction), Name="_TtC14LPMessagingSDK29LPStructuredContentLinkAction")]
	interface LPStructuredContentLinkAction
	{
	}

	[BaseType (typeof (LPStructuredContentAction), Name="_TtC14LPMessagingSDK33LPStructuredContentNavigateAction")]
	interface LPStructuredContentNavigateAction
	{
	}

	[BaseType (typeof (LPStructuredContentAction), Name="_TtC14LPMessagingSDK36LPStructuredContentPublishTextAction")]
	interface LPStructuredContentPublishTextAction
	{
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK24LPStructuredContentStyle")]
	interface LPStructuredContentStyle : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}

	/// <summary>
	/// Same selection callback and nint mapping as LPPickerView, bound on a separate native class.
	/// </summary>
	[BaseType (typeof (UIControl), Name="_TtC14LPMessagingSDK14LPUIPickerView")]
	interface LPUIPickerView
	{
		[Export ("pickerView:didSelectRow:inComponent:")]
		void PickerView (UIPickerView pickerView, nint row, nint component);
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK6LPUser")]
	interface LPUser : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);

		[Export ("setEmployeeID:")]
		string EmployeeID { set; }

		[Export ("setFirstName:")]
		string FirstName { set; }

		[Export ("setLastName:")]
		string LastName { set; }

		[Export ("setNickName:")]
		string NickName { set; }

		[Export ("setPhoneNumber:")]
		string PhoneNumber { set; }

		[Export ("setProfileImageURL:")]
		string ProfileImageURL { set; }

		[Export ("setUid:")]
		string Uid { set; }
	}

	[BaseType (typeof (UIView), Name="_TtC14LPMessagingSDK20LPWeeklyCalendarView")]
	interface LPWeeklyCalendarView
	{
		/// <summary>
		/// The two selectors take identical parameter types, so they cannot share one C# name: this
		/// one keeps CollectionView and the end-of-display one takes a suffix.
		/// </summary>
		[Export ("collectionView:willDisplayCell:forItemAtIndexPath:")]
		void CollectionView (UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath);

		[Export ("collectionView:didEndDisplayingCell:forItemAtIndexPath:")]
		void CollectionView_DidEndDisplayingCell (UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath);
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK16LPWelcomeMessage")]
	interface LPWelcomeMessage
	{
		[Export ("clearOptions")]
		void ClearOptions ();

		/// <summary>
		/// Assign means the native setter takes no ownership of the value.
		/// </summary>
		[Export ("setFrequency:", ArgumentSemantic.Assign)]
		MessageFrequency Frequency { set; }

		[Export ("setMessage:")]
		string Message { set; }

		/// <summary>
		/// Bound as a method rather than a property because the selector is
		/// setWithNumberOfOptionsPerRow:, not a plain setter.
		/// </summary>
		[Export ("setWithNumberOfOptionsPerRow:")]
		void SetWithNumberOfOptionsPerRow (nint NumberOfOptionsPerRow);
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK22LPWelcomeMessageOption")]
	interface LPWelcomeMessageOption
	{
	}

	/// <summary>
	/// Internal keeps the generated class out of the assembly's public surface, so only code inside
	/// this assembly can set these message fields.
	/// </summary>
	[Internal]
	[BaseType (typeof (BaseWrapper))]
	interface MessageWrapper : IMessage {
		[Export ("setTimestamp:", ArgumentSemantic.Copy)]
		NSDate Timestamp { set; }

		[Export ("setContent:")]
		string Content { set; }

		[Export ("setUid:")]
		string Uid { set; }

		[Export ("setStatusRaw:")]
		string StatusRaw { set; }

		[Export ("setContentType:")]
		string ContentType { set; }

		[Export ("setMessageType:")]
		string MessageType { set; }

		[Export ("setOwnerDialog:", ArgumentSemantic.Retain)]
		Dialog OwnerDialog { set; }

		[Export ("setOwnerUser:", ArgumentSemantic.Retain)]
		User OwnerUser { set; }

		[Export ("setFile:", ArgumentSemantic.Retain)]
		File File { set; }

		[Export ("setForm:", ArgumentSemantic.Retain)]
		Form Form { set; }

		[Export ("setEventId:")]
		string EventId { set; }

		[Export ("setCustomBoards:", ArgumentSemantic.Retain)]
		NSOrderedSet CustomBoards { set; }

		[Export ("setLinkPreviewState:")]
		string LinkPreviewState { set; }

		[Export ("setStructuredContentItemContainer:", ArgumentSemantic.Retain)]
		LPStructuredContentItemContainer StructuredContentItemContainer { set; }

		[Export ("setPresented:")]
		bool Presented { set; }

		/// <summary>
		/// The selector set_lastSendingTimestamp: is kept verbatim, and the C# property mirrors it
		/// with its leading underscore.
		/// </summary>
		[Export ("set_lastSendingTimestamp:", ArgumentSemantic.Copy)]
		NSDate _lastSendingTimestamp { set; }

		[Export ("setDistributionTypeRaw:")]
		string DistributionTypeRaw { set; }

		[Export ("setCarouselCurrentPage:")]
		nint CarouselCurrentPage { set; }

		/// <summary>
		/// A C# Action is marshalled into an Objective-C block; Copy is required because a block
		/// must be copied to outlive the scope that created it, which applies to BoardsBuildFailed
		/// as well.
		/// </summary>
		[Export ("setBoardsBuildCompleted:", ArgumentSemantic.Copy)]
		Action<NSArray<CustomBoard>> BoardsBuildCompleted { set; }

		[Export ("setBoardsBuildFailed:", ArgumentSemantic.Copy)]
		Action<NSError> BoardsBuildFailed { set; }

		[Export ("setTimestampRepresentation:")]
		string TimestampRepresentation { set; }

		[Export ("setRequestedToShowSendingState:", ArgumentSemantic.Copy)]
		NSDate RequestedToShowSendingState { set; }

		[Export ("setMessageMetadata:", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject>[] MessageMetadata { set; }

		[Export ("setMaskedContent:")]
		string MaskedContent { set; }

		[Export ("setIsFirstUnreadMessage:")]
		bool IsFirstUnreadMessage { set; }

		[Export ("setUnreadMessageDividerString:")]
		string UnreadMessageDividerString { set; }
	}

	/// <summary>
	/// Based on NSManagedObject and implementing IMessage with no members of its own;
	/// MessagingServiceEvent's FileMessageCompletion passes an instance of it to its callback.
	/// </summary>
	[Abstract]
        [BaseType (typeof (NSManagedObject), Name="_TtP14LPMessagingSDK7Message_")]
        interface Message : IMessage {
	}

	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK21MessagingServiceEvent")]
	interface MessagingServiceEvent
	{
		/// <summary>
		/// Both callbacks are block properties with Copy semantics: the completion receives a
		/// Message and the failure receives an NSError.
		/// </summary>
		[Export ("setFileMessageCompletion:", ArgumentSemantic.Copy)]
		Action<Message> FileMessageCompletion { set; }

		[Export ("setFileMessageFailure:", ArgumentSemantic.Copy)]
		Action<NSError> FileMessageFailure { set; }
	}

	[BaseType (typeof (UIView), Name="_TtC14LPMessagingSDK12NSBouncyView")]
	interface NSBouncyView
	{
	}

	/// <summary>
	/// Like LPNotification, this type is archivable through EncodeTo; LPNotification's
	/// ProActiveData setter takes an instance of it.
	/// </summary>
	[BaseType (typeof (NSObject), Name="_TtC14LPMessagingSDK25ProactiveNotificationData")]
	interface ProactiveNotificationData : INSCoding
	{
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}
}
