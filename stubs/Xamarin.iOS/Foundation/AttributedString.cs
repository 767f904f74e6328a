// Stand-in for the iOS SDK (Xamarin.iOS Foundation and UIKit text attributes), headless:
// attributed strings keep their text and attributes; nothing is laid out.
using System;
using UIKit;

namespace Foundation
{
    public class NSAttributedString : NSObject, INSCopying, INSCoding
    {
        protected string _value;

        public NSAttributedString(string str)
        {
            _value = str ?? string.Empty;
        }

        public NSAttributedString(string str, UIStringAttributes attributes)
            : this(str)
        {
            Attributes = attributes;
        }

        public NSAttributedString(string str, NSDictionary attributes)
            : this(str, attributes == null ? null : new UIStringAttributes(attributes))
        {
        }

        /// <summary>
        /// Only the font, the text and background colours, the paragraph style and the underline
        /// style reach the attributes. The stroke colour and width, ligatures, kerning, shadow and
        /// strikethrough are dropped, while Xamarin.iOS applies them all.
        /// </summary>
        public NSAttributedString(string str, UIFont font = null, UIColor foregroundColor = null, UIColor backgroundColor = null, UIColor strokeColor = null, NSParagraphStyle paragraphStyle = null, NSLigatureType ligatures = NSLigatureType.Default, float kerning = 0, NSUnderlineStyle underlineStyle = NSUnderlineStyle.None, NSShadow shadow = null, float strokeWidth = 0, NSUnderlineStyle strikethroughStyle = NSUnderlineStyle.None)
            : this(str, new UIStringAttributes { Font = font, ForegroundColor = foregroundColor, BackgroundColor = backgroundColor, ParagraphStyle = paragraphStyle, UnderlineStyle = underlineStyle })
        {
        }

        public UIStringAttributes Attributes { get; protected set; }

        public string Value => _value;

        public nint Length => _value.Length;

        public override string ToString()
        {
            return _value;
        }
    }

    public enum NSLigatureType
    {
        None,
        Default,
        All,
    }

    public class NSShadow : NSObject
    {
    }

    public class NSMutableAttributedString : NSAttributedString
    {
        public NSMutableAttributedString(string str)
            : base(str)
        {
        }

        public NSMutableAttributedString(string str, UIStringAttributes attributes)
            : base(str, attributes)
        {
        }

        public NSMutableAttributedString(NSAttributedString other)
            : base(other?.Value, other?.Attributes)
        {
        }

        /// <summary>
        /// Only the text is joined, and the appended string's attributes are lost. Foundation keeps
        /// them for the appended range.
        /// </summary>
        public void Append(NSAttributedString attrString)
        {
            _value += attrString?.Value;
        }

        /// <summary>
        /// The body is empty, so no attribute is stored. Foundation applies the attribute to the
        /// range, and the same holds for the two methods below.
        /// </summary>
        public void AddAttribute(NSString attributeName, NSObject value, NSRange range)
        {
        }

        public void AddAttributes(UIStringAttributes attrs, NSRange range)
        {
        }

        public void SetAttributes(UIStringAttributes attrs, NSRange range)
        {
        }

        public void Replace(NSRange range, string newValue)
        {
            _value = _value.Remove((int)range.Location, (int)range.Length).Insert((int)range.Location, newValue ?? string.Empty);
        }
    }

    public class NSTextStorage : NSMutableAttributedString
    {
        public NSTextStorage()
            : base(string.Empty)
        {
        }

        public event EventHandler DidProcessEditing;
    }
}

namespace UIKit
{
    using Foundation;

    public enum NSUnderlineStyle
    {
        None = 0,
        Single = 1,
        Thick = 2,
        Double = 9,
    }

    public static class UITextContentType
    {
        public static readonly NSString TelephoneNumber = new NSString("tel");

        public static readonly NSString EmailAddress = new NSString("email");

        public static readonly NSString Password = new NSString("password");

        public static readonly NSString OneTimeCode = new NSString("one-time-code");

        public static readonly NSString Username = new NSString("username");
    }

    public enum NSTextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justified = 3,
        Natural = 4,
    }

    public class NSParagraphStyle : NSObject
    {
        public static NSParagraphStyle Default => new NSMutableParagraphStyle();

        public virtual nfloat LineSpacing { get; set; }

        public virtual nfloat MinimumLineHeight { get; set; }

        public virtual nfloat MaximumLineHeight { get; set; }

        public virtual nfloat LineHeightMultiple { get; set; }

        public virtual nfloat ParagraphSpacing { get; set; }

        public virtual UITextAlignment Alignment { get; set; }

        public virtual UILineBreakMode LineBreakMode { get; set; }
    }

    public class NSMutableParagraphStyle : NSParagraphStyle
    {
    }

    public class UIStringAttributes
    {
        public UIStringAttributes()
        {
        }

        public UIStringAttributes(NSDictionary dictionary)
        {
            Dictionary = dictionary;
        }

        /// <summary>
        /// The typed properties below are kept apart from this dictionary and are never filled from
        /// it. In Xamarin.iOS they read and write the dictionary.
        /// </summary>
        public NSDictionary Dictionary { get; } = new NSMutableDictionary();

        public UIFont Font { get; set; }

        public UIColor ForegroundColor { get; set; }

        public UIColor BackgroundColor { get; set; }

        public UIColor UnderlineColor { get; set; }

        public NSParagraphStyle ParagraphStyle { get; set; }

        public NSUnderlineStyle? UnderlineStyle { get; set; }

        public NSUnderlineStyle? StrikethroughStyle { get; set; }

        public float? KerningAdjustment { get; set; }

        public NSUrl Link { get; set; }

        public float? BaselineOffset { get; set; }
    }
}
