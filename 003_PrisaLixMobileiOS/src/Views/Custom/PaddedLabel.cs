/*
 * Multi-line label that draws its text inset by a padding on each side and builds its text as an
 * attributed string from extra attributes, the font, the text colour and an optional paragraph
 * style. Padding setters store an inset and ask for a redraw, and DrawText shrinks the drawing
 * rectangle by it. The ParagraphStyle, LineHeight and Attributes setters re-apply the current text
 * so the new attributes take effect. Theme methods set font, colour and padding for common uses,
 * and SetTextFromMarkup turns simple markup into plain text.
 */
using System;
using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedLabel : UILabel
    {
        /// <summary>
        /// Extra text attributes merged into every string the Text setter builds; replaced as a
        /// whole by Attributes.
        /// </summary>
        private readonly NSMutableDictionary _attributes;
        private UIEdgeInsets _padding;
        private NSParagraphStyle _paragraphStyle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedLabel()
        {
            _attributes = new NSMutableDictionary();
            // Zero lines means no line limit, so long text wraps at word breaks.
            Lines = 0;
            LineBreakMode = UILineBreakMode.WordWrap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaddedLabel(string accessibilityID)
            : this()
        {
            AccessibilityIdentifier = accessibilityID;
        }

        /// <summary>
        /// Made inside the parent, with the given top and side margins.
        /// </summary>
        public PaddedLabel(nfloat topMargin, nfloat? sideMargins, UIView parent)
            : this()
        {
            ParentedViews.AddTo(this, topMargin, sideMargins, parent);
        }

        public nfloat LeftPadding
        {
            // SetNeedsDisplay makes DrawText run again with the new inset.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _padding.Left = value; SetNeedsDisplay(); }
        }

        public nfloat RightPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _padding.Right = value; SetNeedsDisplay(); }
        }

        public nfloat TopPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _padding.Top = value; SetNeedsDisplay(); }
        }

        public nfloat BottomPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _padding.Bottom = value; SetNeedsDisplay(); }
        }

        public nfloat SidesPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LeftPadding = value; RightPadding = value; }
        }

        public nfloat TopBottomPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { TopPadding = value; BottomPadding = value; }
        }

        public nfloat AllPadding
        {
            // Runs the four single-side setters, so each one asks for a redraw.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SidesPadding = value; TopBottomPadding = value; }
        }

        public UIEdgeInsets ContentEdgeInsets
        {
            // Replaces all four insets at once.
            set { _padding = value; SetNeedsDisplay(); }
        }

        public NSParagraphStyle ParagraphStyle
        {
            // Re-setting the current text rebuilds its attributed string with the new style; a
            // null style drops it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _paragraphStyle = value; Text = base.Text; }
        }

        public nfloat? LineHeight
        {
            // Equal minimum and maximum fix every line's height, e.g. 20 gives 20-point lines;
            // alignment is copied from TextAlignment as it is now, so a later alignment change is
            // not in the style. Null clears the paragraph style.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ParagraphStyle = value.HasValue ? new NSMutableParagraphStyle { MinimumLineHeight = value.Value, MaximumLineHeight = value.Value, Alignment = TextAlignment } : null; }
        }

        public sealed override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The text carries the label's attributes, so a set line height or paragraph style
                // applies to it.
                if (value == null)
                {
                    // A null text goes straight to the base label with no attributes.
                    base.Text = null;
                    return;
                }
                // Font, colour and style are set on top of the copied dictionary, so they win over
                // the same keys in _attributes.
                base.AttributedText = new NSAttributedString(value, new UIStringAttributes(_attributes) { Font = Font, ForegroundColor = TextColor, ParagraphStyle = _paragraphStyle });
            }
        }

        public NSDictionary Attributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // value must not be null, as the loop reads it directly; its keys are copied one
                // by one into the existing dictionary.
                _attributes.Clear();
                foreach (var attribute in value)
                {
                    _attributes[attribute.Key] = attribute.Value;
                }
                // Rebuilds the current text with the new attributes.
                Text = base.Text;
            }
        }

        public sealed override NSAttributedString AttributedText
        {
            // Goes straight to the base label, so text given this way gets none of the attributes,
            // font or style held here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.AttributedText = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void DrawText(CGRect rect)
        {
            // Example: a 200 by 40 rect with 16 on each side and 8 at top and bottom draws the
            // text in a 168 by 24 rect at (16, 8).
            base.DrawText(new CGRect(rect.X + _padding.Left, rect.Y + _padding.Top, rect.Width - _padding.Left - _padding.Right, rect.Height - _padding.Top - _padding.Bottom));
        }

        /// <summary>
        /// Shows text written with simple markup: line breaks, paragraphs and the common entities
        /// become plain text, and other tags are dropped.
        /// </summary>
        public void SetTextFromMarkup(string markup)
        {
            // Null becomes empty text. Breaks and paragraph ends turn into newlines before tags
            // are stripped, so they survive: "<p>A&amp;B<br>C</p>" becomes "<p>A&amp;B", a
            // newline, "C" and a newline.
            var text = (markup ?? string.Empty).Replace("<br />", "\n").Replace("<br/>", "\n").Replace("<br>", "\n").Replace("</p>", "\n");
            // Removes any remaining tag, e.g. the "<p>" above, leaving "A&amp;B", a newline, "C"
            // and a newline.
            text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]+>", string.Empty);
            // Decoding turns "&amp;" into "&", and Trim drops the trailing newline, leaving "A&B",
            // a newline and "C".
            Text = System.Net.WebUtility.HtmlDecode(text).Trim();
        }

        /// <summary>
        /// Moves the label into the stack at the given position.
        /// </summary>
        public void MoveTo(StackView stack, int index)
        {
            stack.AddArrangedSubview(this, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseSectionHeaderTheme()
        {
            // Bold 16-point black text on a clear background, inset 16 at the sides and 8 at top
            // and bottom.
            Font = UIFont.FromName(Themes.FontFileNames.MarkProBold, 16);
            TextColor = UIColor.Black;
            BackgroundColor = UIColor.Clear;
            SidesPadding = 16;
            TopBottomPadding = 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseGreyLabelMuchTopPaddingTheme()
        {
            // Leaves bottom padding and background as they were.
            Font = UIFont.FromName(Themes.FontFileNames.MarkPro, 14);
            TextColor = UIColor.Gray;
            SidesPadding = 16;
            TopPadding = 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UsePaymentsRemainingTextStyle()
        {
            Font = UIFont.FromName(Themes.FontFileNames.MarkProMedium, 14);
            TextColor = UIColor.DarkGray;
            // Changes no padding.
            TextAlignment = UITextAlignment.Center;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseGenericItalicsTextStyle()
        {
            Font = UIFont.FromName(Themes.FontFileNames.MarkProItalic, 12);
            TextColor = UIColor.Gray;
        }
    }
}
