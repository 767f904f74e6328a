using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WelraRa.Messaging
{
	// @protocol IDialog <NSObject>
	// [New.]
	// This protocol defines and contains a resolved conversation with one agent or a bot.
	// The conversation can hold one or more messages.
	// The conversation ends with a "closed" state.
	// There can not be a new conversations for the same "invitation" (In a WelraRa sense) that created the closed one.
	// After closed, the end user can request a new conversation.
	// A specific primary conversation may be there already, and the end user will get back to it.
	// Otherwise a brand new conversation is created.
	// Note: The SDK guarantees to share objects which follow this protocol within the same "brand and account id" scope (on an available network).
	// Also note: The management of a closed conversation and a newly created one is handled in the back-end.
	// WelraRa SDK can not be used for this purpose.
	// Also note: The back-end decides when to switch agents assigned to the same conversation. 
	// From WelraRa SDK's perspective the same agent is being used. 
	// End users might be notified accordingly.
	[Protocol]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "AssignedAgentId", Selector = "assignedAgentId", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ChannelType", Selector = "channelType", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CloseDate", Selector = "closeDate", PropertyType = typeof(NSDate), ReturnType = typeof(NSDate))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "LastUpdateDate", Selector = "lastUpdateDate", PropertyType = typeof(NSDate), ReturnType = typeof(NSDate))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CloseReason", Selector = "closeReason", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CreationDate", Selector = "creationDate", PropertyType = typeof(NSDate), ReturnType = typeof(NSDate))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "DialogType", Selector = "dialogType", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "LastReceivedSequence", Selector = "lastReceivedSequence", PropertyType = typeof(NSNumber), ReturnType = typeof(NSNumber))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Resolved", Selector = "resolved", PropertyType = typeof(bool), ReturnType = typeof(bool))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "StateRaw", Selector = "stateRaw", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Uid", Selector = "uid", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "HandlerId", Selector = "handlerId", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Participants", Selector = "participants", PropertyType = typeof(NSSet), ReturnType = typeof(NSSet))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "DialogMessages", Selector = "dialogMessages", PropertyType = typeof(NSOrderedSet), ReturnType = typeof(NSOrderedSet))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ChatStateRaw", Selector = "chatStateRaw", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ShouldQueryMessages", Selector = "shouldQueryMessages", PropertyType = typeof(bool), ReturnType = typeof(bool))]
	interface IDialog
	{
		// @required -(NSString * _Null_unspecified)assignedAgentId;
		/// <summary>The unique id of the agent/bot assigned to the conversation. The value may be nil.</summary>
		[Export("assignedAgentId")]
		string AssignedAgentId { [Bind("assignedAgentId")] get; [Bind("setAssignedAgentId:")] set; }
		// @required -(NSString * _Null_unspecified)channelType;
		/// <summary>Channel type through which the conversation is being run.</summary>
		[Export("channelType")]
		string ChannelType { [Bind("channelType")] get; [Bind("setChannelType:")] set; }
		// @required -(NSDate * _Null_unspecified)closeDate;
		///*! @abstract Date when the conversaion has been closed. The date may be "0". 
		//*/
		[Export("closeDate", ArgumentSemantic.Copy)]
		NSDate CloseDate { [Bind("closeDate")] get; [Bind("setCloseDate:")] set; }
		///*! @abstract Last time the item has been updated. Date as a time interval since January 1, 2001.
		//*/
		// @required -(NSDate * _Null_unspecified)lastUpdateDate;
		[Export("lastUpdateDate", ArgumentSemantic.Copy)]
		NSDate LastUpdateDate { [Bind("lastUpdateDate")] get; [Bind("setLastUpdateDate:")] set; }
		// @required -(NSString * _Null_unspecified)closeReason;
		///*! @abstract When the conversation has ended, the SDK  provides with an optional close reason.
		///*  @discussion Reasons may be but not limited to: timeout, client's request, etc.
		////*/
		[Export("closeReason")]
		string CloseReason { [Bind("closeReason")] get; [Bind("setCloseReason:")] set; }
		///*! @abstract Creation date of the conversation. Conversations are sorted primarily on this information.
		//*/
		// @required -(NSDate * _Null_unspecified)creationDate;
		[Export("creationDate", ArgumentSemantic.Copy)]
		NSDate CreationDate { [Bind("creationDate")] get; [Bind("setCreationDate:")] set; }
		// @required -(NSString * _Null_unspecified)dialogType;
		///*! @abstract Two dialog types that are defined: bot, agent.
		//*/
		[Export("dialogType")]
		string DialogType { [Bind("dialogType")] get; [Bind("setDialogType:")] set; }
		///*! @abstract Holds the last seen sequence number in the messages of the conversation. 
		//*
		//*  @discussion Normally it is an increasing sequence of numbers which identify the uniqueness of messages within a conversation.
		//    In oder to identify the set of conversations the SDK should restore the last state of the application it needs this parameter so it can be then used in messaging retrieval and display. 
		//    The SDK will always store the conversations on the local device to optimize performance and reduce network use.
		//    If value is missing (nil) the SDK will start the messaging irretrievable from the beginning.
		////*/
		// @required - (NSNumber * _Null_unspecified)lastReceivedSequence;
		[Export("lastReceivedSequence", ArgumentSemantic.Strong)]
		NSNumber LastReceivedSequence { [Bind("lastReceivedSequence")] get; [Bind("setLastReceivedSequence:")] set; }
		// @required -(BOOL)resolved;
		///*! @abstract Inidicates if the conversation has been resolved and thus can be closed by the user.
		//*/
		[Export("resolved")]
		bool Resolved { [Bind("resolved")] get; [Bind("setResolved:")] set; }
		// @required - (NSString * _Nullable)stateRaw;
		///*! @abstract Indicates State of the message - realtime value provided by the SDK itself.
		//*/
		[Export("stateRaw")]
		string StateRaw { [Bind("stateRaw")] get; [Bind("setStateRaw:")] set; }
		///*! @abstract Unique conversation identifier.
		//*/
		// @required -(NSString * _Null_unspecified)uid;
		[Export("uid")]
		string Uid { [Bind("uid")] get; [Bind("setUid:")] set; }
		///*! @abstract Indicates the "handler id" of the conversation.
		//*/
		// @required -(NSString * _Null_unspecified)handlerId;
		[Export("handlerId")]
		string HandlerId { [Bind("handlerId")] get; [Bind("setHandlerId:")] set; }
		///*! @abstract Set of LanguageType items which define each of the conversation participants. 
		// */
		// @required -(NSSet<id<Participant> > * _Null_unspecified)participants;
		[Export("participants", ArgumentSemantic.Strong)]
		NSSet Participants { [Bind("participants")] get; [Bind("setParticipants:")] set; }
		///*! @abstract Ordered set of ILPMessage items which represent the conversation content.
		//* 
		//*  @discussion Note: Only the ILPMessage items which are visible to the (specific) end user will be available in this set.
		//*  Internal messages are by default invisible. Expelpatory messages are also logically marked as invisible.
		//*/
		// @required -(NSOrderedSet<id<ILPMessage> > * _Null_unspecified)dialogMessages;
		[Export("dialogMessages", ArgumentSemantic.Strong)]
		NSOrderedSet DialogMessages { [Bind("dialogMessages")] get; [Bind("setDialogMessages:")] set; }
		///*! @abstract Chat state of the conversation.
		//*/
		// @required -(IDialogChatState)chatStateRaw;
		[Export("chatStateRaw")]
		string ChatStateRaw { [Bind("chatStateRaw")] get; [Bind("setChatStateRaw:")] set; }
		///*! @abstract Flag sugessting if the dialog needs to be queried for messages.
		//*/
		// @required -(BOOL)shouldQueryMessages;
		[Export("shouldQueryMessages")]
		bool ShouldQueryMessages { [Bind("shouldQueryMessages")] get; }
	}
}
