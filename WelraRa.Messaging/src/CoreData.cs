/*
 * Declares managed types that map onto Objective-C classes, so that Core Data entities, UIKit
 * views and parameter objects can be passed to and from native code by selector name. Each
 * Register attribute ties a C# class to a native class name. Each Export attribute ties an
 * accessor or method to an Objective-C selector and records the memory semantic the native side
 * expects for the value. The abstract NSManagedObject subclasses declare entity attributes and
 * relationships but hold no storage. The internal wrapper classes implement the same interfaces
 * over a native handle and keep each readable value in a managed backing field, while the view and
 * parameter classes expose exported selectors for native callers.
 */
using ObjCRuntime;
using Foundation;
using System;
using CoreGraphics;
using CoreAnimation;
using ObjCRuntime;
using UIKit;
using QuickLook;
using CoreGraphics;
using CoreData;
using MessageUI;
using System.Runtime.CompilerServices;
using UserNotifications;
using LocalAuthentication;


using LPSDKSignalReturnType = System.Nullable<long>;
using LPfilterPredicate = Foundation.NSPredicate;

namespace WelraRa.Messaging {
	/// <summary>
	/// Passing true to Register marks the class as a wrapper around an existing native class of
	/// that name, so the runtime binds to that class rather than building a new Objective-C class
	/// from this definition.
	/// </summary>
	[Register("_TtC14LPMessagingSDK15GeneralResponse", true)]
	public sealed class GeneralResponse : NSObject {
		/// <summary>
		/// Only a setter is exported, as setKind:, so native code can assign the value, but this
		/// class offers no getter selector to read it back.
		/// </summary>
		public string Kind { [Export("setKind:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		/// <summary>
		/// Same write-only shape as Kind, exported as setType:.
		/// </summary>
		public string Type { [Export("setType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static GeneralResponse()
		{
		}
	}

	/// <summary>
	/// Every attribute here is abstract, so the storage and accessors come from a subclass or from
	/// the native class the registered name binds to. The selector names and copy or strong
	/// semantics declared here are what those implementations must match.
	/// </summary>
	[Register("_TtP14LPMessagingSDK12Conversation_", true)]
	public abstract class Conversation : NSManagedObject, IConversation {
		public abstract string Uid { [Export("uid")] get; [Export("setUid:")] set; }
		/// <summary>
		/// ArgumentSemantic.Copy makes the setter store its own copy of the date, so a caller that
		/// keeps and later changes the object it passed in does not change the stored attribute.
		/// </summary>
		public abstract NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Copy)] get; [Export("setCreationDate:", ArgumentSemantic.Copy)] set; }
		public abstract string HandlerId { [Export("handlerId")] get; [Export("setHandlerId:")] set; }
		public abstract NSDate CloseDate { [Export("closeDate", ArgumentSemantic.Copy)] get; [Export("setCloseDate:", ArgumentSemantic.Copy)] set; }
		public abstract NSDate LastUpdateDate { [Export("lastUpdateDate", ArgumentSemantic.Copy)] get; [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] set; }
		public abstract string StateRaw { [Export("stateRaw")] get; [Export("setStateRaw:")] set; }
		public abstract string CloseReason { [Export("closeReason")] get; [Export("setCloseReason:")] set; }
		public abstract string TtrTypeRaw { [Export("ttrTypeRaw")] get; [Export("setTtrTypeRaw:")] set; }
		public abstract string Type { [Export("type")] get; [Export("setType:")] set; }
		public abstract string ConsumerId { [Export("consumerId")] get; [Export("setConsumerId:")] set; }
		/// <summary>
		/// NSSet makes this an unordered to-many relationship. Core Data gives its members no
		/// order, so any caller that needs a stable order must sort them itself.
		/// </summary>
		public abstract NSSet Participants { [Export("participants", ArgumentSemantic.Strong)] get; [Export("setParticipants:", ArgumentSemantic.Strong)] set; }
		public abstract NSSet ConversationDialogs { [Export("conversationDialogs", ArgumentSemantic.Strong)] get; [Export("setConversationDialogs:", ArgumentSemantic.Strong)] set; }
		public abstract bool CsatSubmitted { [Export("csatSubmitted")] get; [Export("setCsatSubmitted:")] set; }
		public abstract bool IsHistoryFilterEnable { [Export("isHistoryFilterEnable")] get; [Export("setIsHistoryFilterEnable:")] set; }
		public abstract bool Presented { [Export("presented")] get; [Export("setPresented:")] set; }
		/// <summary>
		/// Only a getter selector is exported, so native code cannot set this value through this
		/// class. It is whatever the implementing class computes.
		/// </summary>
		public abstract bool ShouldQueryMessages { [Export("shouldQueryMessages")] get; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static Conversation()
		{
		}
	}

	/// <summary>
	/// Implements IConversation over a native object handle instead of subclassing NSManagedObject.
	/// Each readable property stores its value in a backing field of this instance, so a read
	/// returns the last value set through this same wrapper, and null or false before any set.
	/// </summary>
	internal sealed class ConversationWrapper : BaseWrapper, IConversation {
		/// <summary>
		/// handle is the native object pointer, and owns tells BaseWrapper whether the caller's
		/// reference is handed over. The wrapper releases its reference when disposed, so a wrong
		/// flag unbalances the native retain count.
		/// </summary>
		public ConversationWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		/// <summary>
		/// The field keyword gives each property one synthesized backing field shared by both
		/// accessors. The getter reads that field and never queries the native object behind the
		/// handle.
		/// </summary>
		public string Uid { [Export("uid")] get => field; [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Copy)] get => field; [Export("setCreationDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string HandlerId { [Export("handlerId")] get => field; [Export("setHandlerId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate CloseDate { [Export("closeDate", ArgumentSemantic.Copy)] get => field; [Export("setCloseDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate LastUpdateDate { [Export("lastUpdateDate", ArgumentSemantic.Copy)] get => field; [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string StateRaw { [Export("stateRaw")] get => field; [Export("setStateRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string CloseReason { [Export("closeReason")] get => field; [Export("setCloseReason:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string TtrTypeRaw { [Export("ttrTypeRaw")] get => field; [Export("setTtrTypeRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string Type { [Export("type")] get => field; [Export("setType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string ConsumerId { [Export("consumerId")] get => field; [Export("setConsumerId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Exported only as the setter selector setTtrModel:, with no getter, so native code can
		/// assign it but nothing here reads it back. It is not among the abstract Conversation
		/// members.
		/// </summary>
		public TTRModel TtrModel { [Export("setTtrModel:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Write-only like TtrModel, exported as setOwnerBrand: with Retain semantics.
		/// </summary>
		public Brand OwnerBrand { [Export("setOwnerBrand:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Retain here and Strong on the abstract Conversation are the same ObjCRuntime semantic,
		/// so both declare a strong reference to the set.
		/// </summary>
		public NSSet Participants { [Export("participants", ArgumentSemantic.Retain)] get => field; [Export("setParticipants:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSSet ConversationDialogs { [Export("conversationDialogs", ArgumentSemantic.Retain)] get => field; [Export("setConversationDialogs:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public bool CsatSubmitted { [Export("csatSubmitted")] get => field; [Export("setCsatSubmitted:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public bool IsHistoryFilterEnable { [Export("isHistoryFilterEnable")] get => field; [Export("setIsHistoryFilterEnable:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public bool Presented { [Export("presented")] get => field; [Export("setPresented:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public bool ShouldQueryMessages { [Export("shouldQueryMessages")] get; }
	}

	/// <summary>
	/// Describes a query through four get-prefixed getter selectors with no setters, so
	/// implementers supply the values and native callers can only read them.
	/// </summary>
	[Register("_TtP14LPMessagingSDK25ConversationParamProtocol_", true)]
	public abstract class ConversationParamProtocol : NSManagedObject, IConversationParamProtocol {
		public abstract string QueryType { [Export("getQueryType")] get; }
		public abstract string BrandID { [Export("getBrandID")] get; }
		public abstract string QueryUID { [Export("getQueryUID")] get; }
		/// <summary>
		/// Keys are NSString and values NSObject, so each value must already be a native object,
		/// such as an NSNumber or NSString, rather than a raw C# value.
		/// </summary>
		public abstract NSDictionary<NSString, NSObject> QueryProperties { [Export("getQueryProperties")] get; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static ConversationParamProtocol()
		{
		}
	}

	/// <summary>
	/// Carries many of the same attributes as Conversation, with dialog-specific ones added. Like
	/// Conversation, it declares only abstract members and relies on the bound native class for
	/// storage.
	/// </summary>
	[Register("_TtP14LPMessagingSDK6Dialog_", true)]
	public abstract class Dialog : NSManagedObject, IDialog {
		public abstract string AssignedAgentId { [Export("assignedAgentId")] get; [Export("setAssignedAgentId:")] set; }
		public abstract string ChannelType { [Export("channelType")] get; [Export("setChannelType:")] set; }
		public abstract NSDate CloseDate { [Export("closeDate", ArgumentSemantic.Copy)] get; [Export("setCloseDate:", ArgumentSemantic.Copy)] set; }
		public abstract NSDate LastUpdateDate { [Export("lastUpdateDate", ArgumentSemantic.Copy)] get; [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] set; }
		public abstract string CloseReason { [Export("closeReason")] get; [Export("setCloseReason:")] set; }
		public abstract NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Copy)] get; [Export("setCreationDate:", ArgumentSemantic.Copy)] set; }
		public abstract string DialogType { [Export("dialogType")] get; [Export("setDialogType:")] set; }
		/// <summary>
		/// NSNumber rather than a primitive, so the attribute can hold nil as well as a number.
		/// Callers must check for null before reading its numeric value.
		/// </summary>
		public abstract NSNumber LastReceivedSequence { [Export("lastReceivedSequence", ArgumentSemantic.Strong)] get; [Export("setLastReceivedSequence:", ArgumentSemantic.Strong)] set; }
		public abstract bool Resolved { [Export("resolved")] get; [Export("setResolved:")] set; }
		public abstract string StateRaw { [Export("stateRaw")] get; [Export("setStateRaw:")] set; }
		public abstract string Uid { [Export("uid")] get; [Export("setUid:")] set; }
		public abstract string HandlerId { [Export("handlerId")] get; [Export("setHandlerId:")] set; }
		public abstract NSSet Participants { [Export("participants", ArgumentSemantic.Strong)] get; [Export("setParticipants:", ArgumentSemantic.Strong)] set; }
		/// <summary>
		/// NSOrderedSet makes this an ordered to-many relationship. Unlike the Participants NSSet,
		/// members keep their position, and the same object cannot appear at two positions.
		/// </summary>
		public abstract NSOrderedSet DialogMessages { [Export("dialogMessages", ArgumentSemantic.Strong)] get; [Export("setDialogMessages:", ArgumentSemantic.Strong)] set; }
		public abstract string ChatStateRaw { [Export("chatStateRaw")] get; [Export("setChatStateRaw:")] set; }
		/// <summary>
		/// Getter-only selector, as on Conversation, so native code cannot assign it through this
		/// class.
		/// </summary>
		public abstract bool ShouldQueryMessages { [Export("shouldQueryMessages")] get; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static Dialog()
		{
		}
	}

	/// <summary>
	/// Stores values the same way as ConversationWrapper: each readable property keeps its value in
	/// a backing field of this wrapper instance, and nothing is read from the native object.
	/// </summary>
	internal sealed class DialogWrapper : BaseWrapper, IDialog {
		/// <summary>
		/// Same handle and ownership contract as the ConversationWrapper constructor.
		/// </summary>
		public DialogWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string AssignedAgentId { [Export("assignedAgentId")] get => field; [Export("setAssignedAgentId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string ChannelType { [Export("channelType")] get => field; [Export("setChannelType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate CloseDate { [Export("closeDate", ArgumentSemantic.Copy)] get => field; [Export("setCloseDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate LastUpdateDate { [Export("lastUpdateDate", ArgumentSemantic.Copy)] get => field; [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string CloseReason { [Export("closeReason")] get => field; [Export("setCloseReason:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Copy)] get => field; [Export("setCreationDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string DialogType { [Export("dialogType")] get => field; [Export("setDialogType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSNumber LastReceivedSequence { [Export("lastReceivedSequence", ArgumentSemantic.Retain)] get => field; [Export("setLastReceivedSequence:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public bool Resolved { [Export("resolved")] get => field; [Export("setResolved:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string StateRaw { [Export("stateRaw")] get => field; [Export("setStateRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string Uid { [Export("uid")] get => field; [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string HandlerId { [Export("handlerId")] get => field; [Export("setHandlerId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// The parameter type is the abstract Conversation. A ConversationWrapper cannot be passed
		/// here, because it derives from BaseWrapper and not from Conversation.
		/// </summary>
		public Conversation OwnerConversation { [Export("setOwnerConversation:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSSet Participants { [Export("participants", ArgumentSemantic.Retain)] get => field; [Export("setParticipants:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Kept in an ordered set, matching the abstract Dialog, so message order survives being
		/// stored in this wrapper.
		/// </summary>
		public NSOrderedSet DialogMessages { [Export("dialogMessages", ArgumentSemantic.Retain)] get => field; [Export("setDialogMessages:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string ChatStateRaw { [Export("chatStateRaw")] get => field; [Export("setChatStateRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public bool ShouldQueryMessages { [Export("shouldQueryMessages")] get; }
	}

	/// <summary>
	/// Combines stored attributes such as names, paths, size and state with block-typed callback
	/// properties and progress values, all declared abstract so the bound native class supplies
	/// them.
	/// </summary>
	[Register("_TtP14LPMessagingSDK4File_", true)]
	public abstract class File : NSManagedObject, IFile {
		public abstract string FileExtension { [Export("fileExtension")] get; [Export("setFileExtension:")] set; }
		public abstract string Uid { [Export("uid")] get; [Export("setUid:")] set; }
		public abstract string State { [Export("state")] get; [Export("setState:")] set; }
		public abstract string FileName { [Export("fileName")] get; [Export("setFileName:")] set; }
		public abstract string RelativeFilePath { [Export("relativeFilePath")] get; [Export("setRelativeFilePath:")] set; }
		public abstract string RelativeThumbnailPath { [Export("relativeThumbnailPath")] get; [Export("setRelativeThumbnailPath:")] set; }
		/// <summary>
		/// NSNumber, so the size may be nil. Callers must null-check before reading it as a number.
		/// </summary>
		public abstract NSNumber FileSize { [Export("fileSize", ArgumentSemantic.Strong)] get; [Export("setFileSize:", ArgumentSemantic.Strong)] set; }
		/// <summary>
		/// Strong here, unlike the Copy used for dates on Conversation and Dialog, so the entity
		/// keeps the very NSDate instance it is handed rather than a copy.
		/// </summary>
		public abstract NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Strong)] get; [Export("setCreationDate:", ArgumentSemantic.Strong)] set; }
		public abstract string SwiftRelativePath { [Export("swiftRelativePath")] get; [Export("setSwiftRelativePath:")] set; }
		public abstract UIImage ThumbnailImage { [Export("thumbnailImage", ArgumentSemantic.Strong)] get; [Export("setThumbnailImage:", ArgumentSemantic.Strong)] set; }
		/// <summary>
		/// Callback properties use Copy because an Objective-C block must be copied to outlive the
		/// scope that created it. The Action delegates cross to native code as blocks.
		/// </summary>
		public abstract Action Completion { [Export("completion", ArgumentSemantic.Copy)] get; [Export("setCompletion:", ArgumentSemantic.Copy)] set; }
		/// <summary>
		/// Failure takes the NSError describing what went wrong, while Completion takes no
		/// argument.
		/// </summary>
		public abstract Action<NSError> Failure { [Export("failure", ArgumentSemantic.Copy)] get; [Export("setFailure:", ArgumentSemantic.Copy)] set; }
		public abstract Action PreUpload { [Export("preUpload", ArgumentSemantic.Copy)] get; [Export("setPreUpload:", ArgumentSemantic.Copy)] set; }
		public abstract Action PreDownload { [Export("preDownload", ArgumentSemantic.Copy)] get; [Export("setPreDownload:", ArgumentSemantic.Copy)] set; }
		/// <summary>
		/// Uploading reports progress as a double, while UploadPercentage is an nfloat whose width
		/// follows the platform pointer size, so moving a value between them may need an explicit
		/// conversion.
		/// </summary>
		public abstract Action<double> Uploading { [Export("uploading", ArgumentSemantic.Copy)] get; [Export("setUploading:", ArgumentSemantic.Copy)] set; }
		public abstract nfloat UploadPercentage { [Export("uploadPercentage")] get; [Export("setUploadPercentage:")] set; }
		/// <summary>
		/// Download progress uses the same double-callback and nfloat-value pairing as the upload
		/// members.
		/// </summary>
		public abstract Action<double> Downloading { [Export("downloading", ArgumentSemantic.Copy)] get; [Export("setDownloading:", ArgumentSemantic.Copy)] set; }
		public abstract nfloat DownloadPercentage { [Export("downloadPercentage")] get; [Export("setDownloadPercentage:")] set; }
		public abstract Action Synced { [Export("synced", ArgumentSemantic.Copy)] get; [Export("setSynced:", ArgumentSemantic.Copy)] set; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static File()
		{
		}
	}

	/// <summary>
	/// Holds every readable File attribute and callback in managed fields of this wrapper. A
	/// delegate property stays null until set, so any caller must null-check it before invoking.
	/// </summary>
	internal sealed class FileWrapper : BaseWrapper, IFile {
		public FileWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string FileExtension { [Export("fileExtension")] get => field; [Export("setFileExtension:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string Uid { [Export("uid")] get => field; [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string State { [Export("state")] get => field; [Export("setState:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string FileName { [Export("fileName")] get => field; [Export("setFileName:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string RelativeFilePath { [Export("relativeFilePath")] get => field; [Export("setRelativeFilePath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string RelativeThumbnailPath { [Export("relativeThumbnailPath")] get => field; [Export("setRelativeThumbnailPath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSNumber FileSize { [Export("fileSize", ArgumentSemantic.Retain)] get => field; [Export("setFileSize:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSDate CreationDate { [Export("creationDate", ArgumentSemantic.Retain)] get => field; [Export("setCreationDate:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Write-only, exported as setOwnerMessage:. The value must be an instance of the Message
		/// type named here.
		/// </summary>
		public Message OwnerMessage { [Export("setOwnerMessage:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string SwiftRelativePath { [Export("swiftRelativePath")] get => field; [Export("setSwiftRelativePath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Write-only, exported as setMetaDataContainer: with Retain semantics.
		/// </summary>
		public LPFileMetaDataContainer MetaDataContainer { [Export("setMetaDataContainer:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public UIImage ThumbnailImage { [Export("thumbnailImage", ArgumentSemantic.Retain)] get => field; [Export("setThumbnailImage:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// A stored delegate keeps alive whatever it captures for as long as this wrapper holds it.
		/// </summary>
		public Action Completion { [Export("completion", ArgumentSemantic.Copy)] get => field; [Export("setCompletion:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action<NSError> Failure { [Export("failure", ArgumentSemantic.Copy)] get => field; [Export("setFailure:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action PreUpload { [Export("preUpload", ArgumentSemantic.Copy)] get => field; [Export("setPreUpload:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action PreDownload { [Export("preDownload", ArgumentSemantic.Copy)] get => field; [Export("setPreDownload:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action<double> Uploading { [Export("uploading", ArgumentSemantic.Copy)] get => field; [Export("setUploading:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Stored as given, so no range check applies to the percentage here.
		/// </summary>
		public nfloat UploadPercentage { [Export("uploadPercentage")] get => field; [Export("setUploadPercentage:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action<double> Downloading { [Export("downloading", ArgumentSemantic.Copy)] get => field; [Export("setDownloading:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public nfloat DownloadPercentage { [Export("downloadPercentage")] get => field; [Export("setDownloadPercentage:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action Synced { [Export("synced", ArgumentSemantic.Copy)] get => field; [Export("setSynced:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }
	}

	/// <summary>
	/// Declares form attributes as strings plus a URL and an ordered relationship back to messages.
	/// All are abstract and backed by the bound native class.
	/// </summary>
	[Register("_TtP14LPMessagingSDK4Form_", true)]
	public abstract class Form : NSManagedObject, IForm {
		public abstract string FormID { [Export("formID")] get; [Export("setFormID:")] set; }
		public abstract string InvitationID { [Export("invitationID")] get; [Export("setInvitationID:")] set; }
		public abstract string State { [Export("state")] get; [Export("setState:")] set; }
		public abstract string Title { [Export("title")] get; [Export("setTitle:")] set; }
		public abstract string SubmissionID { [Export("submissionID")] get; [Export("setSubmissionID:")] set; }
		/// <summary>
		/// Ordered to-many relationship, so one form can be referenced by several messages, kept in
		/// a fixed order.
		/// </summary>
		public abstract NSOrderedSet OwnerMessages { [Export("ownerMessages", ArgumentSemantic.Strong)] get; [Export("setOwnerMessages:", ArgumentSemantic.Strong)] set; }
		public abstract string ReadOTK { [Export("readOTK")] get; [Export("setReadOTK:")] set; }
		public abstract string WriteOTK { [Export("writeOTK")] get; [Export("setWriteOTK:")] set; }
		/// <summary>
		/// NSUrl with Copy semantics, unlike LinkPreviewWrapper.Url, which is a plain string.
		/// </summary>
		public abstract NSUrl Url { [Export("url", ArgumentSemantic.Copy)] get; [Export("setUrl:", ArgumentSemantic.Copy)] set; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static Form()
		{
		}
	}

	/// <summary>
	/// Same field-backed storage as the other wrappers. Url keeps the NSUrl instance assigned
	/// through this wrapper.
	/// </summary>
	internal sealed class FormWrapper : BaseWrapper, IForm {
		public FormWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string FormID { [Export("formID")] get => field; [Export("setFormID:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string InvitationID { [Export("invitationID")] get => field; [Export("setInvitationID:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string State { [Export("state")] get => field; [Export("setState:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string Title { [Export("title")] get => field; [Export("setTitle:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string SubmissionID { [Export("submissionID")] get => field; [Export("setSubmissionID:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSOrderedSet OwnerMessages { [Export("ownerMessages", ArgumentSemantic.Retain)] get => field; [Export("setOwnerMessages:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string ReadOTK { [Export("readOTK")] get => field; [Export("setReadOTK:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string WriteOTK { [Export("writeOTK")] get => field; [Export("setWriteOTK:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSUrl Url { [Export("url", ArgumentSemantic.Copy)] get => field; [Export("setUrl:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }
	}

	/// <summary>
	/// Declares no members beyond its static constructor. It adds only the registered native name
	/// and the IEntityInterface interface to NSManagedObject.
	/// </summary>
	[Register("_TtP14LPMessagingSDK15EntityInterface_", true)]
	public sealed class EntityInterface : NSManagedObject, IEntityInterface {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static EntityInterface()
		{
		}
	}

	/// <summary>
	/// Holds an identifier and an ordered relationship of link preview items.
	/// </summary>
	[Register("_TtP14LPMessagingSDK11CustomBoard_", true)]
	public abstract class CustomBoard : NSManagedObject, ICustomBoard {
		public abstract string Uid { [Export("uid")] get; [Export("setUid:")] set; }
		/// <summary>
		/// Ordered, so the previews keep the sequence in which they were stored.
		/// </summary>
		public abstract NSOrderedSet LinkPreviewItems { [Export("linkPreviewItems", ArgumentSemantic.Strong)] get; [Export("setLinkPreviewItems:", ArgumentSemantic.Strong)] set; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static CustomBoard()
		{
		}
	}

	/// <summary>
	/// Stores Uid and LinkPreviewItems in backing fields of this wrapper, with the same handle and
	/// ownership contract as the other wrappers.
	/// </summary>
	internal sealed class CustomBoardWrapper : BaseWrapper, ICustomBoard {
		public CustomBoardWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string Uid { [Export("uid")] get => field; [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public NSOrderedSet LinkPreviewItems { [Export("linkPreviewItems", ArgumentSemantic.Retain)] get => field; [Export("setLinkPreviewItems:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Write-only owner link, exported as setOwnerMessage:.
		/// </summary>
		public Message OwnerMessage { [Export("setOwnerMessage:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	/// <summary>
	/// Implements ILinkPreview with field-backed properties for the link, its caption text, its
	/// image location and state, and callbacks for when an image download finishes or fails.
	/// </summary>
	internal sealed class LinkPreviewWrapper : BaseWrapper, ILinkPreview {
		public LinkPreviewWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string Uid { [Export("uid")] get => field; [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string Type { [Export("type")] get => field; [Export("setType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Url and ImageURL are plain strings, so setting them performs no URL parsing or
		/// validation.
		/// </summary>
		public string Url { [Export("url")] get => field; [Export("setUrl:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string CaptionTitle { [Export("captionTitle")] get => field; [Export("setCaptionTitle:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string CaptionDescription { [Export("captionDescription")] get => field; [Export("setCaptionDescription:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string CaptionSiteName { [Export("captionSiteName")] get => field; [Export("setCaptionSiteName:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string RelativeImagePath { [Export("relativeImagePath")] get => field; [Export("setRelativeImagePath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string ImageURL { [Export("imageURL")] get => field; [Export("setImageURL:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public string ImageState { [Export("imageState")] get => field; [Export("setImageState:")] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Takes the abstract CustomBoard type, so a CustomBoardWrapper cannot be passed, because
		/// it does not derive from CustomBoard.
		/// </summary>
		public CustomBoard OwnerCustomBoard { [Export("setOwnerCustomBoard:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// ImageDownloadCompleted receives the downloaded UIImage, while ImageDownloadFailed
		/// receives an NSError. Both are null until assigned, and both are copied as blocks for
		/// native callers.
		/// </summary>
		public Action<UIImage> ImageDownloadCompleted { [Export("imageDownloadCompleted", ArgumentSemantic.Copy)] get => field; [Export("setImageDownloadCompleted:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		public Action<NSError> ImageDownloadFailed { [Export("imageDownloadFailed", ArgumentSemantic.Copy)] get => field; [Export("setImageDownloadFailed:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }

		/// <summary>
		/// Exported under the selectors _image and set_image:, with Retain, so native code holds a
		/// strong reference to the stored image.
		/// </summary>
		public UIImage _image { [Export("_image", ArgumentSemantic.Retain)] get => field; [Export("set_image:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { field = value; } }
	}

	/// <summary>
	/// A UIView that answers UITableView delegate selectors directly, so a table view whose
	/// delegate is this view reaches these methods through the exported selectors.
	/// </summary>
	[Register("_TtC14LPMessagingSDK17LPAppointmentList", true)]
	public sealed class LPAppointmentList : UIView {
		/// <summary>
		/// Exported as layoutSubviews, the selector UIKit sends when the view lays out its
		/// subviews.
		/// </summary>
		[Export("layoutSubviews")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void LayoutSubviews()
		{
		}
		
		/// <summary>
		/// Native callers reach these methods by selector, not by C# name. This is the only one of
		/// the three with a cell parameter, so it can keep the plain TableView name.
		/// </summary>
		[Export("tableView:didEndDisplayingCell:forRowAtIndexPath:")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void TableView(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
		{
		}
		
		/// <summary>
		/// The didDeselect and didSelect handlers both take (UITableView, NSIndexPath), so they
		/// need distinct C# names to coexist as overloads.
		/// </summary>
		[Export("tableView:didDeselectRowAtIndexPath:")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void TableView_DidDeselectRowAtIndexPath(UITableView tableView, NSIndexPath indexPath)
		{
		}
		
		/// <summary>
		/// Shares its parameter list with the deselect handler, hence the suffixed name.
		/// </summary>
		[Export("tableView:didSelectRowAtIndexPath:")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void TableView_DidSelectRowAtIndexPath(UITableView tableView, NSIndexPath indexPath)
		{
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static LPAppointmentList()
		{
		}
	}

	/// <summary>
	/// A collection view cell registered under its native class name, with layout exposed by
	/// selector.
	/// </summary>
	[Register("_TtC14LPMessagingSDK17LPCalendarDayCell", true)]
	public sealed class LPCalendarDayCell : UICollectionViewCell {
		/// <summary>
		/// Exported as layoutSubviews, so UIKit's layout pass on this cell calls it.
		/// </summary>
		[Export("layoutSubviews")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void LayoutSubviews()
		{
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static LPCalendarDayCell()
		{
		}
	}

	/// <summary>
	/// A header view registered under its native class name, with the same layoutSubviews export as
	/// the other views here.
	/// </summary>
	[Register("_TtC14LPMessagingSDK20LPCalendarHeaderView", true)]
	public sealed class LPCalendarHeaderView : UIView {
		[Export("layoutSubviews")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void LayoutSubviews()
		{
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		static LPCalendarHeaderView()
		{
		}
	}

	/// <summary>
	/// A parameter object whose members are all write-only exported setters, so native code can
	/// fill it in but cannot read values back through this class.
	/// </summary>
	[Register("_TtC14LPMessagingSDK22LPAuthenticationParams", true)]
	public sealed class LPAuthenticationParams : NSObject {
		public string AuthenticationCode { [Export("setAuthenticationCode:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		/// <summary>
		/// Copy semantics on a string array means the receiver keeps its own array, so later
		/// changes to the caller's array are not seen.
		/// </summary>
		public string[] CertPinningPublicKeys { [Export("setCertPinningPublicKeys:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		/// <summary>
		/// Write-only string setter, exported as setJwt:.
		/// </summary>
		public string Jwt { [Export("setJwt:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		public string RedirectURI { [Export("setRedirectURI:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		/// <summary>
		/// Assign fits an enum, because the value is stored as a plain number with no retain or
		/// copy.
		/// </summary>
		public LPAuthenticationType Type { [Export("setType:", ArgumentSemantic.Assign)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static LPAuthenticationParams()
		{
		}
	}
}
