/*
 * Turns tagged text into an attributed string. It scans left to right for StartTag/EndTag pairs,
 * copies the plain runs between them unchanged, and styles each span through the LinkStyle's
 * converter.
 */
using Foundation;

namespace PrisaLix.Mobile.iOS.Themes
{
    public static class LinkStyleExtensions
    {
        /// <summary>
        /// The text with its tags taken out: each span "StartTag text#Key EndTag" shows "text" in
        /// the format kept for "#Key" (plain when none is kept). A missing text gives null.
        /// </summary>
        public static NSAttributedString Annotate(this string text, LinkStyle style)
        {
            if (text == null)
            {
                return null;
            }

            var result = new NSMutableAttributedString(string.Empty);
            var position = 0;
            while (position < text.Length)
            {
                var start = text.IndexOf(style.StartTag, position, System.StringComparison.Ordinal);
                // The end tag is searched for only after the start tag, so an unclosed start tag
                // makes the rest of the text plain, tags included.
                var end = start < 0 ? -1 : text.IndexOf(style.EndTag, start + style.StartTag.Length, System.StringComparison.Ordinal);
                if (end < 0)
                {
                    result.Append(new NSAttributedString(text.Substring(position)));
                    break;
                }

                result.Append(new NSAttributedString(text.Substring(position, start - position)));
                var span = text.Substring(start + style.StartTag.Length, end - start - style.StartTag.Length);
                var keyIndex = span.IndexOf('#');
                var shown = keyIndex < 0 ? span : span.Substring(0, keyIndex);
                // The key keeps its '#', so Formats keys must include it: the span "Pay here#web"
                // shows "Pay here" and looks up "#web".
                var key = keyIndex < 0 ? null : span.Substring(keyIndex);
                result.Append(key != null && style.Formats.TryGetValue(key, out var format) && style.StyleConverter != null
                    ? new NSAttributedString(shown, style.StyleConverter.Convert(format))
                    : new NSAttributedString(shown));
                // Skips past the end tag so the next search starts in the text after this span.
                position = end + style.EndTag.Length;
            }

            return result;
        }
    }
}
