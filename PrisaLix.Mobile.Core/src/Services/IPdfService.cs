using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Prints a model to a PDF file and opens it.
    /// </summary>
    public interface IPdfService<TModel> where TModel : PdfPrintModel
    {
        Task ConvertHtmlToPdf(TModel pdfPrintModel);

        string GetStoragePath();

        void OpenPdf(string filePath);

        bool GetOrCreateFilePath(TModel pdfPrintModel, out string filePath);
    }
}
