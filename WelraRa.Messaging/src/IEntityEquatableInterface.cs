using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WelraRa.Messaging
{
	// @protocol IEntityEquatableInterface <NSObject>
	// [New.] Internal use.
	[Protocol]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "UniqueIdentifier", Selector = "uniqueIdentifier", PropertyType = typeof(string), ReturnType = typeof(string))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "UniqueHashValue", Selector = "uniqueHashValue", PropertyType = typeof(nint), ReturnType = typeof(nint))]
	interface IEntityEquatableInterface
	{
		// @required -(NSString * _Nullable)uniqueIdentifier;
		[NullAllowed, Export("uniqueIdentifier")]
		string UniqueIdentifier { get; }
		// @required -(NSUInteger)uniqueHashValue;
		[Export("uniqueHashValue")]
		nint UniqueHashValue { get; }
	}
}
