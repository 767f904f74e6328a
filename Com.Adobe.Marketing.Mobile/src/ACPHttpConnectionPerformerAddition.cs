using UIKit;
using ObjCRuntime;
using Foundation;

namespace Com.Adobe.Marketing.Mobile
{
}
