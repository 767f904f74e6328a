using Foundation;
using ObjCRuntime;

namespace Com.Adobe.Marketing.Mobile
{
	// @interface ACPExtensionEvent : NSObject
	[BaseType (typeof(NSObject))]
	interface ACPExtensionEvent
	{
	}
}
