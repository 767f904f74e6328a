// Stand-in for the iOS SDK (Xamarin.iOS MessageUI), headless: no mail account is set up on this
// device, so mail cannot be sent; a composer shown prints one line naming the message.
using System;
using Foundation;
using UIKit;

namespace MessageUI
{
    public enum MFMailComposeResult
    {
        Cancelled,
        Saved,
        Sent,
        Failed,
    }

    public class MFComposeResultEventArgs : EventArgs
    {
        public MFComposeResultEventArgs(MFMailComposeViewController controller, MFMailComposeResult result, NSError error)
        {
            Controller = controller;
            Result = result;
            Error = error;
        }

        public MFMailComposeViewController Controller { get; }

        public MFMailComposeResult Result { get; }

        public NSError Error { get; }
    }

    public class MFMailComposeViewController : UINavigationController
    {
        string[] _to = new string[0];
        string _subject;

        public static bool CanSendMail => false;

        public event EventHandler<MFComposeResultEventArgs> Finished;

        public virtual void SetToRecipients(string[] recipients)
        {
            _to = recipients ?? new string[0];
        }

        public virtual void SetCcRecipients(string[] ccRecipients)
        {
        }

        public virtual void SetSubject(string subject)
        {
            _subject = subject;
        }

        public virtual void SetMessageBody(string body, bool isHtml)
        {
        }

        public virtual void AddAttachmentData(NSData attachment, string mimeType, string fileName)
        {
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            Device.Announce($"mail composer to {string.Join(", ", _to)}: {_subject}");
            // Finished is raised with Cancelled as soon as the composer appears, without any user
            // action. The iOS composer reports only once the user sends, saves or cancels.
            MainLoop.Post(() => Finished?.Invoke(this, new MFComposeResultEventArgs(this, MFMailComposeResult.Cancelled, null)));
        }
    }
}
