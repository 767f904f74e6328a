/*
 * Turns an HTML model into a PDF file in the app's data directory and can show it in a QuickLook
 * preview. The path is built from the model's folder and file name. The HTML is paged by a UIKit
 * print renderer at the model's page size, and each page is drawn into a PDF context before the
 * path is stored on the model.
 */
using UIKit;
using QuickLook;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Models;
using System.Runtime.CompilerServices;
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Logging;
using PrisaLix.Mobile.Api.Services;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.iOS.Services
{
    public class PdfService<TModel> : BasePdfService<TModel> where TModel : PdfPrintModel
    {
        public PdfService(ITimeService timeService, IMvxLogProvider logProvider)
            : base(timeService, logProvider)
        {
        }

        public override sealed string GetStoragePath()
        {
            return FileSystem.AppDataDirectory;
        }

        /// <summary>
        /// The file goes in the model's folder under the storage path; true when it is already
        /// there.
        /// </summary>
        public override sealed bool GetOrCreateFilePath(TModel pdfPrintModel, out string filePath)
        {
            var folder = Path.Combine(GetStoragePath(), pdfPrintModel.ParentFolderName);
            Directory.CreateDirectory(folder);
            filePath = Path.Combine(folder, pdfPrintModel.FileName);
            return File.Exists(filePath);
        }

        /// <summary>
        /// The print formatter lays the markup out on pages of the model's size, which the page
        /// renderer draws into a PDF context that writes the file; it opens when the model asks.
        /// </summary>
        public override sealed Task ConvertHtmlToPdf(TModel pdfPrintModel)
        {
            // The same rectangle serves as paper size, printable area and PDF page bounds. For
            // example, a 612 by 792 model gives a 612 by 792 page at the origin, with no margins.
            var page = new CGRect(0, 0, pdfPrintModel.PageWidth, pdfPrintModel.PageHeight);
            var renderer = new UIPrintPageRenderer();
            renderer.AddPrintFormatter(new UIMarkupTextPrintFormatter(pdfPrintModel.HTMLString), 0);
            renderer.SetValueForKey(NSValue.FromCGRect(page), new NSString(PdfConstants.Ios.WebViewRendererPaperRectAttribute));
            renderer.SetValueForKey(NSValue.FromCGRect(page), new NSString(PdfConstants.Ios.WebViewRendererPrintableRectAttribute));
            // The existence flag is ignored, so the PDF is drawn whether or not the file was
            // already there.
            GetOrCreateFilePath(pdfPrintModel, out var filePath);
            UIGraphics.BeginPDFContext(filePath, page, null);
            // Each page index from 0 to NumberOfPages - 1 starts a new PDF page before the
            // renderer draws into it; three pages give indexes 0, 1 and 2.
            for (var index = 0; index < renderer.NumberOfPages; index++)
            {
                UIGraphics.BeginPDFPage();
                renderer.DrawPage(index, page);
            }
            UIGraphics.EndPDFContext();
            pdfPrintModel.FilePath = filePath;
            if (pdfPrintModel.OpenPdf)
            {
                OpenPdf(filePath);
            }
            // All the work above runs synchronously, so the returned task is already complete.
            return Task.CompletedTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void OpenPdf(string filePath)
        {
            // The preview shows the single file from the wrapper, starting at the first item, and
            // is presented modally over the key window's root controller.
            PreviewItemDataSourceWrapper fileProvider = new PreviewItemDataSourceWrapper(filePath);
            QLPreviewController previewController = new QLPreviewController
            {
                DataSource = fileProvider,
                CurrentPreviewItemIndex = 0
            };

            var window = UIApplication.SharedApplication.KeyWindow;
            var modalVC = window.RootViewController;
            modalVC.PresentViewController(previewController, true, null);
        }
    }
}
