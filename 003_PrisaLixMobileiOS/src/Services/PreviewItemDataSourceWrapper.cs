/*
 * Wraps one file path as the single QuickLook preview item, titled with its file name and
 * extension.
 */
using System;
using System.IO;
using Foundation;
using QuickLook;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// Gives QuickLook the one file it is to preview.
    /// </summary>
    public sealed class PreviewItemDataSourceWrapper : QLPreviewControllerDataSource
    {
        /// <summary>
        /// Built once in the constructor and returned for every request.
        /// </summary>
        private readonly QLPreviewItem _item;

        public PreviewItemDataSourceWrapper(string filePath)
        {
            _item = new QLPreviewItem
            {
                ItemUrl = NSUrl.FromFilename(filePath),
                ItemTitle = Path.GetFileName(filePath),
            };
        }

        public override nint PreviewItemCount(QLPreviewController controller)
        {
            return 1;
        }

        /// <summary>
        /// The index is ignored because the count is always 1.
        /// </summary>
        public override IQLPreviewItem GetPreviewItem(QLPreviewController controller, nint index)
        {
            return _item;
        }
    }
}
