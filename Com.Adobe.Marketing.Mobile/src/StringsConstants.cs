using Foundation;
using ObjCRuntime;

namespace Com.Adobe.Marketing.Mobile
{
}
