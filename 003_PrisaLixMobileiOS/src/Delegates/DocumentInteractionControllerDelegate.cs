/*
 * A document interaction controller delegate that keeps the view controller it was created for.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Delegates
{
    using PrisaLix.Mobile.iOS.Views;

    public sealed class DocumentInteractionControllerDelegate : UIDocumentInteractionControllerDelegate
    {
        UIViewController parent;
        public DocumentInteractionControllerDelegate(UIViewController controller)
        {
            parent = controller;
        }

    }
}
