/*
 * Base class for printable PDF documents. It holds the title, id, HTML, file name and path, page
 * size and DPI, and the open-after-print flag, each stored exactly as set. Subclasses supply only
 * the folder name. The localized text source is static, so a single binder is shared by every
 * model and reads null until something assigns it.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Resources;
using MvvmCross;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Models
{
    public abstract class PdfPrintModel
    {
        private string _title;
        private int _pdfPrintModelId;
        private string _htmlString;
        private string _fileName;
        private double _pageHeight;
        private double _pageWidth;
        private double _pageDpi;
        private string _filePath;
        private bool _openPdf;

        /// <summary>
        /// Static, so one value is shared by every instance and subclass.
        /// </summary>
        private static IMvxLanguageBinder _localizedTextSource;

        /// <summary>
        /// Each subclass names the folder its PDFs are grouped under.
        /// </summary>
        public abstract string ParentFolderName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string Title
        {
            get => _title;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _title = value;
        }

        public int PdfPrintModelId
        {
            get => _pdfPrintModelId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pdfPrintModelId = value;
        }

        public string HTMLString
        {
            get => _htmlString;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _htmlString = value;
        }

        public string FileName
        {
            get => _fileName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _fileName = value;
        }

        /// <summary>
        /// Page height, width and DPI are stored as given; nothing here checks them for zero or
        /// negative values.
        /// </summary>
        public double PageHeight
        {
            get => _pageHeight;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pageHeight = value;
        }

        public double PageWidth
        {
            get => _pageWidth;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pageWidth = value;
        }

        public double PageDpi
        {
            get => _pageDpi;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _pageDpi = value;
        }

        public string FilePath
        {
            get => _filePath;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _filePath = value;
        }

        public bool OpenPdf
        {
            get => _openPdf;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _openPdf = value;
        }

        public static IMvxLanguageBinder LocalizedTextSource
        {
            get => _localizedTextSource;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _localizedTextSource = value;
        }

        /// <summary>
        /// Protected, so instances come only from subclasses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PdfPrintModel() { }
    }
}
