using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WelraRa.Messaging
{
	// @protocol IForm <NSObject>
	///*! @abstract Entity that reflects the standard WelraRa form message as html
	//*/
	[Protocol]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "FormID", Selector = "formID", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "InvitationID", Selector = "invitationID", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "State", Selector = "state", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Title", Selector = "title", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "SubmissionID", Selector = "submissionID", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "OwnerMessages", Selector = "ownerMessages", PropertyType = typeof(NSOrderedSet), ReturnType = typeof(NSOrderedSet))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ReadOTK", Selector = "readOTK", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "WriteOTK", Selector = "writeOTK", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Url", Selector = "url", PropertyType = typeof(NSUrl), ReturnType = typeof(NSUrl))]
	interface IForm
	{
		///*!
		// @abstract Please note that this should only be used for links and form messages that already contains a title.
		// @discussion If someone would like to use this for a file message, 
		// they can specify the title by setting the setCaptionDescription.
		// */
		// @required -(NSString * _Nullable)formID;
		[NullAllowed, Export("formID")]
		string FormID { get; set; }
		// @required -(NSString * _Nullable)invitationID;
		[NullAllowed, Export("invitationID")]
		string InvitationID { get; set; }
		// @required -(NSString * _Nullable)state;
		[NullAllowed, Export("state")]
		string State { get; set; }
		// @required -(NSString * _Nullable)title;
		[NullAllowed, Export("title")]
		string Title { get; set; }
		// @required -(NSString * _Nullable)submissionID;
		[NullAllowed, Export("submissionID")]
		string SubmissionID { get; set; }
		// @required -(NSOrderedSet<id<ILPMessage> > * _Nullable)ownerMessages;
		[NullAllowed, Export("ownerMessages", ArgumentSemantic.Strong)]
		NSOrderedSet OwnerMessages { get; set; }
		// @required -(NSString * _Nullable)readOTK;
		[NullAllowed, Export("readOTK")]
		string ReadOTK { get; set; }
		// @required -(NSString * _Nullable)writeOTK;
		[NullAllowed, Export("writeOTK")]
		string WriteOTK { get; set; }
		// @required -(NSURL * _Nullable)url;
		[NullAllowed, Export("url", ArgumentSemantic.Copy)]
		NSUrl Url { get; set; }
	}
}
