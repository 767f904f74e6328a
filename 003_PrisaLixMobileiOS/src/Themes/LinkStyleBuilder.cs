using System.Collections.Generic;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// How a tagged span of text is drawn.
    /// </summary>
    public enum LinkFormat
    {
        Underline
    }

    /// <summary>
    /// Collects the tags that mark spans in a text and the format of each span, keyed by the name
    /// the span carries after its '#'; ToStyle gives the finished style for Annotate.
    /// </summary>
    public sealed class LinkStyleBuilder
    {
        private readonly Dictionary<string, LinkFormat> _formats = new Dictionary<string, LinkFormat>();

        public string StartTag { get; set; }

        public string EndTag { get; set; }

        public DynamicStyleConverter StyleConverter { get; set; }

        public void AddStyle(string key, LinkFormat format)
        {
            _formats[key] = format;
        }

        public LinkStyle ToStyle() => new LinkStyle(StartTag, EndTag, StyleConverter, new Dictionary<string, LinkFormat>(_formats));
    }

    /// <summary>
    /// The tags and span formats a LinkStyleBuilder collected.
    /// </summary>
    public sealed class LinkStyle
    {
        public LinkStyle(string startTag, string endTag, DynamicStyleConverter styleConverter, IReadOnlyDictionary<string, LinkFormat> formats)
        {
            StartTag = startTag;
            EndTag = endTag;
            StyleConverter = styleConverter;
            Formats = formats;
        }

        public string StartTag { get; }

        public string EndTag { get; }

        public DynamicStyleConverter StyleConverter { get; }

        public IReadOnlyDictionary<string, LinkFormat> Formats { get; }
    }
}
