// Stand-in for the iOS SDK (Xamarin.iOS QuickLook), headless: the preview controller, when it
// appears, prints one line naming the document it shows.
using System;
using Foundation;
using UIKit;

namespace QuickLook
{
    public interface IQLPreviewItem
    {
        NSUrl ItemUrl { get; }

        string ItemTitle { get; }
    }

    public class QLPreviewItem : NSObject, IQLPreviewItem
    {
        public virtual NSUrl ItemUrl { get; set; }

        public virtual string ItemTitle { get; set; }
    }

    public interface IQLPreviewControllerDataSource
    {
    }

    public abstract class QLPreviewControllerDataSource : NSObject, IQLPreviewControllerDataSource
    {
        public abstract nint PreviewItemCount(QLPreviewController controller);

        public abstract IQLPreviewItem GetPreviewItem(QLPreviewController controller, nint index);
    }

    public interface IQLPreviewControllerDelegate
    {
    }

    public class QLPreviewControllerDelegate : NSObject, IQLPreviewControllerDelegate
    {
        public virtual void DidDismiss(QLPreviewController controller)
        {
        }

        public virtual void WillDismiss(QLPreviewController controller)
        {
        }
    }

    public class QLPreviewController : UIViewController
    {
        public virtual IQLPreviewControllerDataSource DataSource { get; set; }

        public virtual IQLPreviewControllerDelegate Delegate { get; set; }

        public virtual nint CurrentPreviewItemIndex { get; set; }

        /// <summary>
        /// Only a QLPreviewControllerDataSource subclass is read. Any other object implementing the
        /// interface yields no item here, where iOS calls the methods that object exports.
        /// </summary>
        public virtual IQLPreviewItem CurrentPreviewItem => DataSource is QLPreviewControllerDataSource source && CurrentPreviewItemIndex < source.PreviewItemCount(this) ? source.GetPreviewItem(this, CurrentPreviewItemIndex) : null;

        public static bool CanPreviewItem(IQLPreviewItem item)
        {
            return item?.ItemUrl != null;
        }

        public virtual void ReloadData()
        {
        }

        public virtual void RefreshCurrentPreviewItem()
        {
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            var item = CurrentPreviewItem;
            Title = item?.ItemTitle ?? System.IO.Path.GetFileName(item?.ItemUrl?.Path ?? string.Empty);
            Device.Announce("document viewer shows " + (item?.ItemUrl?.AbsoluteString ?? "nothing"));
        }

        public override void ViewDidDisappear(bool animated)
        {
            // WillDismiss is never called in this stub. iOS calls the delegate's WillDismiss
            // before its DidDismiss.
            base.ViewDidDisappear(animated);
            (Delegate as QLPreviewControllerDelegate)?.DidDismiss(this);
        }
    }
}
