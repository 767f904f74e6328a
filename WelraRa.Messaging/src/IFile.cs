using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WelraRa.Messaging
{
	// @protocol IFile <NSObject>
	// [New.]
	// This protocol defines the model of the file entity.
	[Protocol]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "FileExtension", Selector = "fileExtension", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Uid", Selector = "uid", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "State", Selector = "state", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "FileName", Selector = "fileName", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "RelativeFilePath", Selector = "relativeFilePath", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "RelativeThumbnailPath", Selector = "relativeThumbnailPath", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "FileSize", Selector = "fileSize", PropertyType = typeof(NSNumber), ReturnType = typeof(NSNumber))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "CreationDate", Selector = "creationDate", PropertyType = typeof(NSDate), ReturnType = typeof(NSDate))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "SwiftRelativePath", Selector = "swiftRelativePath", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ThumbnailImage", Selector = "thumbnailImage", PropertyType = typeof(UIImage), ReturnType = typeof(UIImage))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Completion", Selector = "completion", PropertyType = typeof(Action), ReturnType = typeof(Action))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Failure", Selector = "failure", PropertyType = typeof(Action<NSError>), ReturnType = typeof(Action<NSError>))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "PreUpload", Selector = "preUpload", PropertyType = typeof(Action), ReturnType = typeof(Action))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "PreDownload", Selector = "preDownload", PropertyType = typeof(Action), ReturnType = typeof(Action))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Uploading", Selector = "uploading", PropertyType = typeof(Action<double>), ReturnType = typeof(Action<double>))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "UploadPercentage", Selector = "uploadPercentage", PropertyType = typeof(nfloat), ReturnType = typeof(nfloat))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Downloading", Selector = "downloading", PropertyType = typeof(Action<double>), ReturnType = typeof(Action<double>))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "DownloadPercentage", Selector = "downloadPercentage", PropertyType = typeof(nfloat), ReturnType = typeof(nfloat))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Synced", Selector = "synced", PropertyType = typeof(Action), ReturnType = typeof(Action))]
	interface IFile
	{
		// @required -(NSString * _Nonnull)fileExtension;
		/// <summary>File extension of sent or received file.
		/// <para>For example: <c>pdf</c>, <c>png</c>,<c> docx</c>, <c>xls</c>, <c>txt</c>, etc.</para></summary>
		[Export("fileExtension")]
		string FileExtension { get; set; }
		// @required -(NSString * _Nonnull)uid;
		///*! @abstract Unique file identifier.
		//*/
		[Export("uid")]
		string Uid { get; set; }
		// @required -(FileState _Nonnull)state;
		///*! @abstract Current state of the file. For example: <c>Downloading</c>, <c>Uploading</c>, <c>Completed</c>, <c>Failed</c>.
		//*/
		[Export("state")]
		string State { get; set; }
		// @required -(NSString * _Nonnull)fileName;
		///*! @abstract Name of the file as using for downloading and uploading it.
		//*/
		[Export("fileName")]
		string FileName { [NullAllowed]get; [NullAllowed]set; }
		// @required -(NSString * _Nonnull)relativeFilePath;
		///*! @abstract Relative path of the file in file system.
		//*/
		[Export("relativeFilePath")]
		string RelativeFilePath { get; set; }
		// @required -(NSString * _Nonnull)relativeThumbnailPath;
		///*! @abstract Relative path of the image thumbnail in file system.
		//*/
		[Export("relativeThumbnailPath")]
		string RelativeThumbnailPath { get; set; }
		// @required -(NSNumber * _Nonnull)fileSize;
		///*! @abstract The size of the file (in bytes).
		//*/
		[Export("fileSize", ArgumentSemantic.Strong)]
		NSNumber FileSize { get; set; }
		// @required -(NSDate * _Nonnull)creationDate;
		///*! @abstract Date and time stamp when the file has been created/updated.
		//*/
		[Export("creationDate", ArgumentSemantic.Strong)]
		NSDate CreationDate { get; set; }
		// @required -(NSString * _Nullable)swiftRelativePath;
		///*! @abstract Specifies the file path contained within Swift.
		//* 
		//*  @discussion Instead of downloading a file, Swift provides its
		//*  file path, the SDK then also refers to this file path through
		//*  the <c>relativeFilePath</c> property.
		////*/
		[NullAllowed, Export("swiftRelativePath")]
		string SwiftRelativePath { get; set; }
		// @required - (UIImage * _Nullable)thumbnailImage;
		///*! @abstract Specifies thumbnail image that was already created in memory.
		//* 
		//*  @discussion If thumbnail was failed to be downloaded, 
		//*  the SDK will generate thumbnail from the file itself.
		////*/
		[NullAllowed, Export("thumbnailImage", ArgumentSemantic.Strong)]
		UIImage ThumbnailImage { get; set; }
		// @required -(WelraRaSDKBlock _Nullable)completion;
		///*! @abstract Downloading (or uploading) file has been completed.
		//*  
		//*  @discussion Message type has been <c>LPMessageTypeFile</c> (or <c>LPMessageTypeAudio, LPMessageTypeImage, LPMessageTypeVideo</c>).
		//*  See also possible states of <c>FileState</c>.
		////*/
		[NullAllowed, Export("completion", ArgumentSemantic.Copy)]
		Action Completion { get; set; }
		// @required -(WelraRaSDKBlockWithNSError _Nullable)failure;
		///*! @abstract Downloading (or uploading) file has been failed.
		//*/
		[NullAllowed, Export("failure", ArgumentSemantic.Copy)]
		Action<NSError> Failure { get; set; }
		// @required -(WelraRaSDKBlock _Nullable)preUpload;
		///*! @abstract Block that is invoked before uploading a file.
		////*/
		[NullAllowed, Export("preUpload", ArgumentSemantic.Copy)]
		Action PreUpload { get; set; }
		// @required -(WelraRaSDKBlock _Nullable)preDownload;
		///*! @abstract Block that is invoked before downloading a file.
		////*/
		[NullAllowed, Export("preDownload", ArgumentSemantic.Copy)]
		Action PreDownload { get; set; }
		// @required -(WelraRaSDKBlockWithDouble _Nullable)uploading;
		///*! @abstract Block that is invoked many times while the file is uploded.
		///*  @discussion It gives to you current progress of uploading process.
		////*/
		[NullAllowed, Export("uploading", ArgumentSemantic.Copy)]
		Action<double> Uploading { get; set; }
		// @required -(CGFloat)uploadPercentage;
		///*! @abstract Current percentage value of uploaded part of the file.
		//*/
		[Export("uploadPercentage")]
		nfloat UploadPercentage { get; set; }
		// @required -(WelraRaSDKBlockWithDouble _Nullable)downloading;
		///*! @abstract Block that is invoked many times while the file is downloaded.
		///*  @discussion It gives to you current progress of downloading process.
		////*/
		[NullAllowed, Export("downloading", ArgumentSemantic.Copy)]
		Action<double> Downloading { get; set; }
		// @required -(CGFloat)downloadPercentage;
		///*! @abstract Current percentage value of downloaded part of the file.
		//*/
		[Export("downloadPercentage")]
		nfloat DownloadPercentage { get; set; }
		// @required -(WelraRaSDKBlock _Nullable)synced;
		///*! @abstract File upload/download is completed and the thumbnail (if exists) is generated.
		///*  @discussion In certain situations this might mean that if the property is nil, the file is attached online.
		////*/
		[NullAllowed, Export("synced", ArgumentSemantic.Copy)]
		Action Synced { get; set; }
	}
}
