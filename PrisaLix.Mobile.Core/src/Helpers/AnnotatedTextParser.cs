using System;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Parses text with the custom annotation entries: [[[Type|Text]]]
    /// </summary>
    public static class AnnotatedTextParser
    {
        /// <summary>
        /// The delimiters are three brackets each, so that a single bracket in ordinary text is not
        /// read as an annotation.
        /// </summary>
        private const string OpenChars = "[[[";
        private const string CloseChars = "]]]";

        //Double-pipes would be ideal, but these are single character objects
        // when parsing annotated links
        private const char InternalDivider = '|';

        /// <summary>
        /// These are the type names allowed before the divider. The matching text follows the
        /// divider, as in [[[bold|Text]]].
        /// </summary>
        public const string AnnotationType_WebLink = "weblink";
        public const string AnnotationType_PhoneLink = "phone";
        public const string AnnotationType_AppLink = "applink";
        public const string AnnotationType_Bold = "bold";
        public const string AnnotationType_SmsLink = "sms";
    }
}
