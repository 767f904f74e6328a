using UIKit;
using QuickLook;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Models;
using System.Runtime.CompilerServices;
using System;
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Logging;
using PrisaLix.Mobile.Api.Services;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// Shows a PDF file in QuickLook, presented modally from the key window's root controller.
    /// </summary>
    public class PdfService<TModel> : BasePdfService<TModel> where TModel : PdfPrintModel
    {
        public PdfService(ITimeService timeService, IMvxLogProvider logProvider)
            : base(timeService, logProvider)
        {
        }

        public override sealed string GetStoragePath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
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
        /// Nothing is drawn on this device: the page's markup is stored as the document, then opened
        /// when the model asks for it.
        /// </summary>
        public override sealed async Task ConvertHtmlToPdf(TModel pdfPrintModel)
        {
            GetOrCreateFilePath(pdfPrintModel, out var filePath);
            await File.WriteAllTextAsync(filePath, pdfPrintModel.HTMLString ?? string.Empty);
            pdfPrintModel.FilePath = filePath;
            if (pdfPrintModel.OpenPdf)
            {
                OpenPdf(filePath);
            }
        }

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
