/*
 * Lists the wrapper frameworks passed to ACPCore.SetWrapperType, numbered 0 (None) through 5
 * (Xamarin).
 */
using Foundation;
using ObjCRuntime;

namespace Com.Adobe.Marketing.Mobile
{
	[Native]
    public enum ACPMobileWrapperType : ulong {
        None,
        ReactNative,
        Flutter,
        Cordova,
        Unity,
        Xamarin
    }
}
