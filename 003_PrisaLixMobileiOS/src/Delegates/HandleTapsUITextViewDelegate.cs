/*
 * A UITextView delegate that holds a link request handler and a device helper. The handler comes
 * from the constructor or the private write-only property. The device helper is set only through
 * its private property, so the parameterless constructor leaves both unset.
 */
using UIKit;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.iOS.Delegates
{
    using PrisaLix.Mobile.Core.Localization;

    public sealed class HandleTapsUITextViewDelegate : UITextViewDelegate
    {
        ITextAppLinkRequestHandler _navigationRequestHandler;
        IDeviceHelper _deviceHelper;
        ITextAppLinkRequestHandler NavigationRequestHandler
        {
            set => _navigationRequestHandler = value;
        }

        IDeviceHelper DeviceHelper
        {
            set => _deviceHelper = value;
        }

        public HandleTapsUITextViewDelegate() : base()
        {
        }

        public HandleTapsUITextViewDelegate(ITextAppLinkRequestHandler navigationHandler): base()
        {
            _navigationRequestHandler = navigationHandler;
        }
    }
}
