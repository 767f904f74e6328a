using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WelraRa.Messaging
{
	// @protocol ILinkPreview <NSObject>
	// [New.] "Link Preview" is a WelraRa term used for certain "link messages." 
	// Those "link messages" contain <c>\\\"url</c> address with additional attributes that are designed for reach content presentation in a messaging display.
	// For example: A photo or an image will be displayed as part of the link message. 
	// Arbitrary text from the web can be displayed as part of the link message.
	// etc.
	// So, this protocol is applied to all between-agents (and outside the end user's system) messages, which need to be displayed as a scaled target for clicking (or tapping, with the dimentionas known in Apple's metrics.)
	// The target will provide the content taken form the web (for example) - a link preview.
	[Protocol]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Uid", Selector = "uid", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Type", Selector = "type", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Url", Selector = "url", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CaptionTitle", Selector = "captionTitle", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CaptionDescription", Selector = "captionDescription", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CaptionSiteName", Selector = "captionSiteName", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "RelativeImagePath", Selector = "relativeImagePath", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ImageURL", Selector = "imageURL", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ImageState", Selector = "imageState", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ImageDownloadCompleted", Selector = "imageDownloadCompleted", PropertyType = typeof(Action<UIImage>), ReturnType = typeof(Action<UIImage>), ParameterType = new[] { typeof(UIImage) }, ParameterByRef = new[] { false })]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ImageDownloadFailed", Selector = "imageDownloadFailed", PropertyType = typeof(Action<NSError>), ReturnType = typeof(Action<NSError>), ParameterType = new[] { typeof(NSError) }, ParameterByRef = new[] { false })]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "_image", Selector = "_image", PropertyType = typeof(UIImage), ReturnType = typeof(UIImage))]
	interface ILinkPreview
	{
		// @required -(NSString * _Nonnull)uid;
		/// <summary>Unique indentifier of the message link preview.</summary>
		[Export("uid")]
		string Uid { get; set; }
		// @required -(NSString * _Nonnull)type;
		[Export("type")]
		string Type { get; set; }
		// @required -(NSString * _Nonnull)url;
		[Export("url")]
		string Url { get; set; }
		// @optional -(NSString * _Nullable)captionTitle;
		[NullAllowed, Export("captionTitle")]
		string CaptionTitle { get; set; }
		// @optional -(NSString * _Nullable)captionDescription;
		[NullAllowed, Export("captionDescription")]
		string CaptionDescription { get; set; }
		// @optional -(NSString * _Nullable)captionSiteName;
		[NullAllowed, Export("captionSiteName")]
		string CaptionSiteName { get; set; }
		// @required -(NSString * _Nonnull)relativeImagePath;
		///*! @abstract File name and relative path of the cached file image.
		//* 
		//*  @discussion Link preview  may contain direct url or file in the cache of images.
		//*/
		[Export("relativeImagePath")]
		string RelativeImagePath { get; set; }
		// @required -(NSString * _Nonnull)imageURL;
		///*! @abstract The url of the image that is only downloaded once the download action is invoked..
		//* 
		//*  @discussion Download action happens
		//*/
		[Export("imageURL")]
		string ImageURL { get; set; }
		// @required -(NSString * _Nonnull)imageState;
		///*! @abstract File state definition that indicates in what state is the link preview image.
		//*/
		[Export("imageState")]
		string ImageState { get; set; }
		// @optional -(WelraRaSDKBlockWithUIImage _Nullable)imageDownloadCompleted;
		///*! @abstract Downloading the link preview's image has been completed
		//* 
		//* @discussion The image itself is available as a first parameter of this block
		//*/
		[NullAllowed, Export("imageDownloadCompleted", ArgumentSemantic.Copy)]
		Action<UIImage> ImageDownloadCompleted { get; set; }
		// @optional -(WelraRaSDKBlockWithNSError _Nullable)imageDownloadFailed;
		///*! @abstract Downloading link preview's image has been failed
		//* 
		//* @discussion You can find error details at the parameter of this block
		//*/
		[NullAllowed, Export("imageDownloadFailed", ArgumentSemantic.Copy)]
		Action<NSError> ImageDownloadFailed { get; set; }
		// @required -(UIImage * _Nullable)_image;
		[NullAllowed, Export("_image", ArgumentSemantic.Strong)]
		UIImage _image { get; set; }
	}
}
