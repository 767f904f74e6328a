using ObjCRuntime;
using Foundation;
using System;
using CoreGraphics;
using AVFoundation;
using Network;
using GLKit;
using MapKit;
using AVKit;
using CoreMedia;
using CoreAnimation;
using AudioUnit;
using SceneKit;
using Photos;
using ObjCRuntime;
using UIKit;
using QuickLook;
using CoreImage;
using CoreGraphics;
using CoreLocation;
using CoreText;
using Contacts;
using CoreMIDI;
using CoreData;
using MessageUI;
using ContactsUI;
using Speech;
using System.Runtime.CompilerServices;
using UserNotifications;
using LocalAuthentication;
using CoreBluetooth;
using CoreFoundation;
using AssetsLibrary;


using LPSDKSignalReturnType = System.Nullable<long>;
using LPfilterPredicate = Foundation.NSPredicate;

namespace WelraRa.Messaging {
	/// <summary>
	/// The Swift-mangled name must match the native class exactly, or the runtime cannot pair this
	/// managed type with it. The second argument marks the type as a wrapper over an existing
	/// native class, so no new Objective-C class is registered.
	/// </summary>
	[Register("_TtC14LPMessagingSDK15GeneralResponse", true)]
	public sealed class GeneralResponse : NSObject {
		/// <summary>
		/// The properties here are write-only from C#. Each value goes to the native object through
		/// the exported selector, so the selector string must match the native setter exactly.
		/// </summary>
		public string Kind { [Export("setKind:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		public string Type { [Export("setType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// This static constructor is kept out of inlining like the other members. It runs once per
		/// type, before first use.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static GeneralResponse()
		{
		}
	}

	/// <summary>
	/// The "_TtP...\_" form is a mangled Swift protocol name, not a class name. That is why this
	/// type is abstract, and live instances arrive through ConversationWrapper.
	/// </summary>
	[Register("_TtP14LPMessagingSDK12Conversation_", true)]
	public abstract class Conversation : NSManagedObject, IConversation {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static Conversation()
		{
		}
	}

	/// <summary>
	/// This wraps a native object that conforms to the protocol. Native handles that implement
	/// IConversation are surfaced through this class.
	/// </summary>
	internal sealed class ConversationWrapper : BaseWrapper, IConversation {
		/// <summary>
		/// The handle is the native object pointer. The owns flag tells the base whether this
		/// wrapper already holds a reference, or must take one so the object outlives the call.
		/// </summary>
		public ConversationWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string Uid { [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// With Copy semantics, the native side keeps its own copy of the date. Changing the passed
		/// object later does not change the stored value.
		/// </summary>
		public NSDate CreationDate { [Export("setCreationDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string HandlerId { [Export("setHandlerId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSDate CloseDate { [Export("setCloseDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSDate LastUpdateDate { [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string StateRaw { [Export("setStateRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string CloseReason { [Export("setCloseReason:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string TtrTypeRaw { [Export("setTtrTypeRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string Type { [Export("setType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string ConsumerId { [Export("setConsumerId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// With Retain semantics, the native side keeps a reference to this same object, not a
		/// copy. Later changes to it are therefore seen through the conversation.
		/// </summary>
		public TTRModel TtrModel { [Export("setTtrModel:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Brand OwnerBrand { [Export("setOwnerBrand:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// This is an unordered set. Do not rely on any iteration order of participants.
		/// </summary>
		public NSSet Participants { [Export("setParticipants:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// This is also unordered, unlike DialogMessages on a dialog, which is an NSOrderedSet.
		/// </summary>
		public NSSet ConversationDialogs { [Export("setConversationDialogs:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public bool CsatSubmitted { [Export("setCsatSubmitted:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public bool IsHistoryFilterEnable { [Export("setIsHistoryFilterEnable:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public bool Presented { [Export("setPresented:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	[Register("_TtP14LPMessagingSDK25ConversationParamProtocol_", true)]
	public abstract class ConversationParamProtocol : NSManagedObject, IConversationParamProtocol {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static ConversationParamProtocol()
		{
		}
	}

	[Register("_TtP14LPMessagingSDK6Dialog_", true)]
	public abstract class Dialog : NSManagedObject, IDialog {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static Dialog()
		{
		}
	}

	internal sealed class DialogWrapper : BaseWrapper, IDialog {
		public DialogWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string AssignedAgentId { [Export("setAssignedAgentId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string ChannelType { [Export("setChannelType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSDate CloseDate { [Export("setCloseDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSDate LastUpdateDate { [Export("setLastUpdateDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string CloseReason { [Export("setCloseReason:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSDate CreationDate { [Export("setCreationDate:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string DialogType { [Export("setDialogType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// This is boxed as NSNumber, not a value type. The native property can therefore hold no
		/// value, which is distinct from zero.
		/// </summary>
		public NSNumber LastReceivedSequence { [Export("setLastReceivedSequence:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public bool Resolved { [Export("setResolved:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string StateRaw { [Export("setStateRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string Uid { [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string HandlerId { [Export("setHandlerId:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Conversation OwnerConversation { [Export("setOwnerConversation:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSSet Participants { [Export("setParticipants:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// This is ordered, so message position within the dialog is kept by the set itself.
		/// </summary>
		public NSOrderedSet DialogMessages { [Export("setDialogMessages:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string ChatStateRaw { [Export("setChatStateRaw:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	[Register("_TtP14LPMessagingSDK4File_", true)]
	public abstract class File : NSManagedObject, IFile {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static File()
		{
		}
	}

	internal sealed class FileWrapper : BaseWrapper, IFile {
		public FileWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string FileExtension { [Export("setFileExtension:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string Uid { [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string State { [Export("setState:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string FileName { [Export("setFileName:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string RelativeFilePath { [Export("setRelativeFilePath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string RelativeThumbnailPath { [Export("setRelativeThumbnailPath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// The size is boxed as NSNumber, so an absent size stays distinguishable from a size of 0.
		/// </summary>
		public NSNumber FileSize { [Export("setFileSize:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public NSDate CreationDate { [Export("setCreationDate:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Message OwnerMessage { [Export("setOwnerMessage:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string SwiftRelativePath { [Export("setSwiftRelativePath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public LPFileMetaDataContainer MetaDataContainer { [Export("setMetaDataContainer:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public UIImage ThumbnailImage { [Export("setThumbnailImage:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Block-typed properties use Copy. A block must be copied to outlive the call that passes
		/// it, and the stored copy is what the native side later invokes.
		/// </summary>
		public Action Completion { [Export("setCompletion:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Action<NSError> Failure { [Export("setFailure:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Action PreUpload { [Export("setPreUpload:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Action PreDownload { [Export("setPreDownload:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// The callback receives progress as a double. UploadPercentage below is stored separately
		/// as nfloat.
		/// </summary>
		public Action<double> Uploading { [Export("setUploading:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// nfloat follows the native CGFloat width, which is 32 or 64 bits depending on the
		/// platform.
		/// </summary>
		public nfloat UploadPercentage { [Export("setUploadPercentage:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Action<double> Downloading { [Export("setDownloading:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public nfloat DownloadPercentage { [Export("setDownloadPercentage:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Action Synced { [Export("setSynced:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	[Register("_TtP14LPMessagingSDK4Form_", true)]
	public abstract class Form : NSManagedObject, IForm {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static Form()
		{
		}
	}

	internal sealed class FormWrapper : BaseWrapper, IForm {
		public FormWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string FormID { [Export("setFormID:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string InvitationID { [Export("setInvitationID:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string State { [Export("setState:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string Title { [Export("setTitle:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string SubmissionID { [Export("setSubmissionID:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// A form can be referenced by several messages, kept in order. This differs from File and
		/// CustomBoard, which have a single OwnerMessage.
		/// </summary>
		public NSOrderedSet OwnerMessages { [Export("setOwnerMessages:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// ReadOTK and WriteOTK are separate values for reading and writing. Keep them paired with
		/// the matching selectors; do not swap them.
		/// </summary>
		public string ReadOTK { [Export("setReadOTK:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string WriteOTK { [Export("setWriteOTK:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// The URL is copied on set, as with the dates.
		/// </summary>
		public NSUrl Url { [Export("setUrl:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	/// <summary>
	/// Unlike the other protocol-backed types, this one is sealed and has no wrapper class. Nothing
	/// here can subclass it or surface it through a wrapper.
	/// </summary>
	[Register("_TtP14LPMessagingSDK15EntityInterface_", true)]
	public sealed class EntityInterface : NSManagedObject, IEntityInterface {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static EntityInterface()
		{
		}
	}

	[Register("_TtP14LPMessagingSDK11CustomBoard_", true)]
	public abstract class CustomBoard : NSManagedObject, ICustomBoard {
		[MethodImpl (MethodImplOptions.NoInlining)]
		static CustomBoard()
		{
		}
	}

	internal sealed class CustomBoardWrapper : BaseWrapper, ICustomBoard {
		public CustomBoardWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string Uid { [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// This ordered set holds the link previews shown on the board. Each preview points back
		/// through OwnerCustomBoard.
		/// </summary>
		public NSOrderedSet LinkPreviewItems { [Export("setLinkPreviewItems:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Message OwnerMessage { [Export("setOwnerMessage:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	internal sealed class LinkPreviewWrapper : BaseWrapper, ILinkPreview {
		public LinkPreviewWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}

		public string Uid { [Export("setUid:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string Type { [Export("setType:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Here the URL is a plain string, while Form.Url is an NSUrl. Values pass through without
		/// URL parsing on this side.
		/// </summary>
		public string Url { [Export("setUrl:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string CaptionTitle { [Export("setCaptionTitle:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string CaptionDescription { [Export("setCaptionDescription:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string CaptionSiteName { [Export("setCaptionSiteName:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string RelativeImagePath { [Export("setRelativeImagePath:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string ImageURL { [Export("setImageURL:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public string ImageState { [Export("setImageState:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public CustomBoard OwnerCustomBoard { [Export("setOwnerCustomBoard:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Completion and failure callbacks are copied blocks. They must be set before the image
		/// download they report on finishes, or there is nothing to call.
		/// </summary>
		public Action<UIImage> ImageDownloadCompleted { [Export("setImageDownloadCompleted:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		public Action<NSError> ImageDownloadFailed { [Export("setImageDownloadFailed:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// The underscore name mirrors the native selector set_image:. Renaming the property is
		/// safe, but the Export string must stay as it is.
		/// </summary>
		public UIImage _image { [Export("set_image:", ArgumentSemantic.Retain)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
	}

	/// <summary>
	/// "_TtC" marks a mangled Swift class name. Unlike the protocol types above, this one is a
	/// concrete class.
	/// </summary>
	[Register("_TtC14LPMessagingSDK17LPAppointmentList", true)]
	public sealed class LPAppointmentList : UIView {
		/// <summary>
		/// UIKit calls this through the exported selector during layout passes. The method name
		/// itself does not matter to UIKit; the selector does.
		/// </summary>
		[Export("layoutSubviews")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void LayoutSubviews()
		{
		}
		
		/// <summary>
		/// The three table-view callbacks are told apart only by their selectors. Their C# names
		/// need suffixes because two of them share the same parameter types.
		/// </summary>
		[Export("tableView:didEndDisplayingCell:forRowAtIndexPath:")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void TableView(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
		{
		}
		
		/// <summary>
		/// didDeselect and didSelect have identical C# signatures. They would clash as overloads
		/// without distinct method names.
		/// </summary>
		[Export("tableView:didDeselectRowAtIndexPath:")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		
		public void TableView_DidDeselectRowAtIndexPath(UITableView tableView, NSIndexPath indexPath)
		{
		}
		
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

	[Register("_TtC14LPMessagingSDK17LPCalendarDayCell", true)]
	public sealed class LPCalendarDayCell : UICollectionViewCell {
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

	[Register("_TtC14LPMessagingSDK22LPAuthenticationParams", true)]
	public sealed class LPAuthenticationParams : NSObject {
		/// <summary>
		/// These values are pushed to the native side when authentication is configured for the
		/// messaging service.
		/// </summary>
		public string AuthenticationCode { [Export("setAuthenticationCode:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		/// <summary>
		/// The array is copied on set, so changing the C# array afterwards does not change the
		/// pinned keys.
		/// </summary>
		public string[] CertPinningPublicKeys { [Export("setCertPinningPublicKeys:", ArgumentSemantic.Copy)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		public string Jwt { [Export("setJwt:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		public string RedirectURI { [Export("setRedirectURI:")] [MethodImpl (MethodImplOptions.NoInlining)] set { } }
		
		/// <summary>
		/// Assign semantics apply because the enum is a plain value with no reference to retain.
		/// </summary>
		public LPAuthenticationType Type { [Export("setType:", ArgumentSemantic.Assign)] [MethodImpl (MethodImplOptions.NoInlining)] set { } }

		[MethodImpl (MethodImplOptions.NoInlining)]
		static LPAuthenticationParams()
		{
		}
	}
}
