using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WelraRa.Messaging
{
	// @protocol ILPMessagingSDKdelegate <NSObject>
	// This is the main SDK error handling interface.
	[Protocol]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "LPMessagingSDKObseleteVersion", Selector = "LPMessagingSDKObseleteVersion:", ReturnType = typeof(void), ParameterType = new[] { typeof(NSError) }, ParameterByRef = new[] { false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "LPMessagingSDKAuthenticationFailed", Selector = "LPMessagingSDKAuthenticationFailed:", ReturnType = typeof(void), ParameterType = new[] { typeof(NSError) }, ParameterByRef = new[] { false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "LPMessagingSDKTokenExpired", Selector = "LPMessagingSDKTokenExpired:", ReturnType = typeof(void), ParameterType = new[] { typeof(string) }, ParameterByRef = new[] { false })]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "LPMessagingSDKError", Selector = "LPMessagingSDKError:", ReturnType = typeof(void), ParameterType = new[] { typeof(NSError) }, ParameterByRef = new[] { false })]
	interface ILPMessagingSDKdelegate
	{
		///*! @abstract In cases where API is not endorsed by restapi.json and the backend, but the client still uses it.
		////*/
		// @required -(void)LPMessagingSDKObseleteVersion:(NSError *_Nullable)error;
		[Export("LPMessagingSDKObseleteVersion:")]
		void LPMessagingSDKObseleteVersion([NullAllowed] NSError error);
		// @required -(void)LPMessagingSDKAuthenticationFailed:(NSError * _Nullable)error;
		[Export("LPMessagingSDKAuthenticationFailed:")]
		void LPMessagingSDKAuthenticationFailed([NullAllowed] NSError error);
		///*! @abstract SDK has no information about secure connection token was it blocked.
		////*/
		// @required -(void)LPMessagingSDKTokenExpired:(NSString *_Nullable)brandID;
		[Export("LPMessagingSDKTokenExpired:")]
		void LPMessagingSDKTokenExpired([NullAllowed] string brandID);
		// @required -(void)LPMessagingSDKError:(NSError * _Nullable)error;
		[Export("LPMessagingSDKError:")]
		void LPMessagingSDKError([NullAllowed] NSError error);
	}
}
