/*
 * Abstract base for PDF services over a model type derived from PdfPrintModel. It stores a time
 * service and a logger for subclasses, and leaves HTML-to-PDF conversion, the storage folder,
 * opening a file and path lookup to them.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Services
{
    public abstract class BasePdfService<TModel> : IPdfService<TModel>
        where TModel : PdfPrintModel
    {
        protected readonly ITimeService _timeService;
        protected readonly IMvxLog _log;

        public BasePdfService(ITimeService timeService, IMvxLogProvider logProvider)
        {
            _timeService = timeService;
            _log = logProvider.GetLogFor<BasePdfService<TModel>>();
        }

        public abstract Task ConvertHtmlToPdf(TModel pdfPrintModel);

        public abstract string GetStoragePath();

        public abstract void OpenPdf(string filePath);

        /// <summary>
        /// Returns a bool and hands the path back through the out parameter; each subclass decides
        /// what the bool means.
        /// </summary>
        public abstract bool GetOrCreateFilePath(TModel pdfPrintModel, out string filePath);
    }
}
