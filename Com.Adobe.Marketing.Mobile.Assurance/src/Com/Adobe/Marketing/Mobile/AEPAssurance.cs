/*
 * Forwards two static calls to the native AEPAssurance class by looking up its class handle and a
 * selector, then sending the message through Messaging.
 */
using Foundation;
using System;
using ObjCRuntime;
using ApiDefinition;

namespace Com.Adobe.Marketing.Mobile
{
    [Register("AEPAssurance", true)]
    public sealed class AEPAssurance : NSObject
    {
        [Export("registerExtension")]
        public static void RegisterExtension()
        {
            IntPtr handle = Class.GetHandle("AEPAssurance");
            IntPtr selector = Selector.GetHandle("registerExtension");
            Messaging.objc_msgSend(handle, selector);
        }

        [Export("startSession:")]
        public static void StartSession(NSUrl url)
        {
            IntPtr handle = Class.GetHandle("AEPAssurance");
            IntPtr selector = Selector.GetHandle("startSession:");
            // The URL's native handle is the single argument, so a null url throws before any
            // message is sent.
            Messaging.objc_msgSend(handle, selector, url.Handle);
        }
    }
}
