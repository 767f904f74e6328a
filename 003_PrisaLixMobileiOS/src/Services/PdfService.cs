using UIKit;
using QuickLook;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services.Interfaces;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// Shows a PDF file in QuickLook, presented modally from the key window's root controller.
    /// </summary>
    public class PdfService<TModel> : BasePdfService<TModel> where TModel : PdfPrintModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void OpenPdf(string filePath)
        {
            PreviewItemDataSourceWrapper fileProvider = new PreviewItemDataSourceWrapper(filePath);
            QLPreviewController previewController = new QLPreviewController
            {
                DataSource = fileProvider,
                CurrentPreviewItemIndex = 0
            };

            // Needs a key window with a root controller; if either is missing this throws.
            var window = UIApplication.SharedApplication.KeyWindow;
            var modalVC = window.RootViewController;
            modalVC.PresentViewController(previewController, true, null);
        }
    }
}
