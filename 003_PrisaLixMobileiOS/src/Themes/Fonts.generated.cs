/*
 * Names the app's text styles by face and size: face names come straight from FontFileNames, and
 * each private point size has a public line height beside it.
 */
using CoreGraphics;

namespace PrisaLix.Mobile.iOS.Themes
{
    // Generated code produced by a tool, changes here may be lost over time.
    public static class Fonts
    {
        /// <summary>
        /// Bold header and bold take the same bold face, so both hold the same name.
        /// </summary>
        static readonly string _boldHeaderFont = FontFileNames.MarkProBold;
        static readonly string _lightFont = FontFileNames.MarkProLight;
        static readonly string _regularFont = FontFileNames.MarkPro;
        static readonly string _mediumFont = FontFileNames.MarkProMedium;
        static readonly string _boldFont = FontFileNames.MarkProBold;
        static readonly string _italicFont = FontFileNames.MarkProItalic;

        /// <summary>
        /// Size to line height pairs: 40 to 40, 20 to 28, 16 to 24, 12 to 16.
        /// </summary>
        const int _largeHeaderSize = 40;
        const int _leadSize = 20;
        const int _bodySize = 16;
        const int _tinySize = 12;

        public const int LargeHeaderLineHeight = 40;
        public const int LeadLineHeight = 28;
        public const int BodyLineHeight = 24;
        public const int TinyLineHeight = 16;
    }
}
