using Foundation;
using ObjCRuntime;

namespace Com.Adobe.Marketing.Mobile
{
	// @interface ACPMobileVisitorId : NSObject
	[BaseType (typeof(NSObject))]
	interface ACPMobileVisitorId
	{
	}
}
