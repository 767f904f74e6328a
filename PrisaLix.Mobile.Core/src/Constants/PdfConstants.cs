/*
 * Settings for building PDF files: a folder and file name parts, page size and resolution, MIME
 * types and encoding, print resolution attributes, iOS renderer attribute names, and logo path
 * data for payment history files.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class PdfConstants
    {
        /// <summary>
        /// A bare folder name with no path separators.
        /// </summary>
        public const string PaymentHistoryParentFolderName = "PaymentHistoryDocuments";

        /// <summary>
        /// Includes the leading dot, so joining a name to it needs no extra dot.
        /// </summary>
        public const string PdfFileExtension = ".pdf";

        /// <summary>
        /// A page is 724 pixels wide by 1024 high, stated together with a 300 dpi resolution.
        /// </summary>
        public const int PageHeightPixels = 1024;

        public const int PageWidthPixels = 724;

        public const int PageDpi = 300;

        /// <summary>
        /// PDF MIME type with no parameters; the HTML type carries a charset that agrees with
        /// Encoding.
        /// </summary>
        public const string MimeType = "application/pdf";

        public const string HtmlMimeType = "text/html; charset=utf-8";

        public const string Encoding = "UTF-8";

        /// <summary>
        /// The id and label attribute values are both "pdf".
        /// </summary>
        public const string PrintResoultionIdAttribute = "pdf";

        public const string PrintResoultionLabelAttribute = "pdf";

        public static class Ios
        {
            /// <summary>
            /// Attribute names read by the iOS renderer; the capitalized spelling has to stay as
            /// written.
            /// </summary>
            public const string WebViewRendererPaperRectAttribute = "PaperRect";

            public const string WebViewRendererPrintableRectAttribute = "PrintableRect";
        }

        public static class PaymentHistoryPdfConstants
        {
            /// <summary>
            /// Suffix for payment history file names.
            /// </summary>
            public const string FileNameSuffix = "PaymentHistory";

            /// <summary>
            /// Vector path data kept as one string; an edit must keep its command and number syntax
            /// intact, or the path will not parse.
            /// </summary>
            public const string GalrotecLogoSvgPath = "M55.835,27.264V14.472h8.518v2.343H58.268v2.673H62.1v2.343H58.268v5.388H55.835Zm13.1,0V14.472h2.434V27.214H68.94Zm18.16,0H84.9l-5.1-7.448a6.515,6.515,0,0,1-.515-.983,6.925,6.925,0,0,1,.047.983v7.448H76.9V14.472h2.3l4.914,7.355a9.911,9.911,0,0,1,.515.983,6.924,6.924,0,0,1-.047-.983V14.475h2.434Zm13.9,0-.982-2.623H95.1l-.982,2.623H91.5l4.867-12.742h2.387l4.867,12.742Zm-1.778-4.919-1.264-3.326c-.141-.375-.281-.75-.421-1.171a5.875,5.875,0,0,1-.421,1.171l-1.264,3.326Zm18.954,4.919h-2.2l-5.054-7.448a6.517,6.517,0,0,1-.515-.983,6.923,6.923,0,0,1,.047.983v7.448h-2.433V14.472h2.3l4.961,7.355a9.916,9.916,0,0,1,.515.983,6.924,6.924,0,0,1-.047-.983V14.475h2.434Zm10.343.187c-3.885,0-5.336-3.232-5.336-6.558,0-1.452.562-6.558,5.336-6.558a4.712,4.712,0,0,1,4.54,2.857l-2.2.983c-.89-1.358-1.638-1.5-2.34-1.5-1.217,0-2.808.937-2.808,4.216,0,.375.141,4.216,2.808,4.216a2.776,2.776,0,0,0,2.3-1.64l2.246.843a4.638,4.638,0,0,1-4.546,3.139Zm9.407-.187V14.472h2.434V27.214h-2.433Zm16.427,0-.982-2.623h-4.914l-.982,2.623h-2.621l4.867-12.742h2.387l4.867,12.742Zm-1.778-4.919-1.264-3.326c-.141-.375-.281-.75-.421-1.171a5.878,5.878,0,0,1-.421,1.171l-1.217,3.326Zm8.845,4.919V14.472h2.434V24.829h6.131v2.39h-8.565ZM44.93,6.418A6.022,6.022,0,0,0,38.518,0H6.412A6.022,6.022,0,0,0,0,6.418V38.555a6.022,6.022,0,0,0,6.412,6.418H38.518a6.022,6.022,0,0,0,6.412-6.418Zm-6.69,35.7H6.69c-2.527,0-3.838-1.312-3.838-3.842V6.7c0-2.529,1.31-3.842,3.838-3.842h31.5c2.527,0,3.838,1.311,3.838,3.842V38.227C42.075,40.8,40.764,42.115,38.24,42.115ZM36.6,15.319v11.9H33.323V15.79A1.244,1.244,0,0,0,32.2,14.479H30.187V27.221H26.911V14.475H23.775V27.217H20.5V11.665h12.45a3.371,3.371,0,0,1,3.65,3.654Zm-18.58-3.654V27.874c0,1.921-.843,5.434-6.412,5.434H10.25V30.45h1.357c2.2-.047,3.089-.983,3.136-2.576v-.656H11.981a3.463,3.463,0,0,1-3.65-3.279V15.319a3.441,3.441,0,0,1,3.650-3.654Zm-3.276,2.81H12.917a1.251,1.251,0,0,0-1.310,1.171v7.4a1.232,1.232,0,0,0,1.217,1.311h1.919ZM20.5,33.308H36.6V30.45H20.5Z";
        }
    }
}
