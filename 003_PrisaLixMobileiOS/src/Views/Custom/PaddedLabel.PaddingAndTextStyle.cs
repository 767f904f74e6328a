using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Localization;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedLabel
    {
        private UILabel _innerLabel;
        private PaddedLabelStyle _labelStyle;
        private UIStringAttributes _linkTextAttributes;

        /// <summary>
        /// A label with the given padding above and below and on both sides.
        /// </summary>
        public PaddedLabel(nfloat verticalPadding = default, nfloat horizontalPadding = default)
            : this()
        {
            TopBottomPadding = verticalPadding;
            SidesPadding = horizontalPadding;
        }

        /// <summary>
        /// A label with the given padding above, on both sides and below.
        /// </summary>
        public PaddedLabel(nfloat topPadding, nfloat sidesPadding, nfloat bottomPadding)
            : this()
        {
            TopPadding = topPadding;
            SidesPadding = sidesPadding;
            BottomPadding = bottomPadding;
        }

        /// <summary>
        /// Shows the given label inside this one, with the padding on every side and the border.
        /// </summary>
        public PaddedLabel(UILabel innerLabel, nfloat padding, Border border)
            : this()
        {
            _innerLabel = innerLabel;
            innerLabel.RemoveFromSuperview();
            AddSubview(innerLabel);
            innerLabel.TranslatesAutoresizingMaskIntoConstraints = false;
            this.AddConstraints(innerLabel.FullSizeOf(this, padding));
            Border = border;
        }

        /// <summary>
        /// The label that shows the text: the one given to the constructor, else this one.
        /// </summary>
        public UILabel InnerLabel => _innerLabel ?? this;

        /// <summary>
        /// The padding on every side.
        /// </summary>
        public nfloat Padding
        {
            set => AllPadding = value;
        }

        /// <summary>
        /// The space between the text and the next text below it.
        /// </summary>
        public nfloat PaddingBetweenText { get; set; }

        public Border Border
        {
            set => (value ?? Border.None).ApplyTo(this);
        }

        public UIEdgeInsets ContainerMargins
        {
            get => _padding;
            set => ContentEdgeInsets = value;
        }

        /// <summary>
        /// Shows or hides the label, fading it in or out.
        /// </summary>
        public bool VisibleWithFade
        {
            get => !Hidden;
            set => ViewFade.SetVisibleWithFade(this, value);
        }

        /// <summary>
        /// Gives the label the font, colour, alignment and accessibility trait of the style.
        /// </summary>
        public Themes.TextStyle TextStyles
        {
            set => value?.ApplyTo(this);
        }

        public bool CanWrapLines
        {
            set => Lines = value ? 0 : 1;
        }

        public UITextAlignment Alignment
        {
            get => TextAlignment;
            set => TextAlignment = value;
        }

        /// <summary>
        /// The direction the text reads in.
        /// </summary>
        public ReadingOrder ContentDirection
        {
            get => SemanticContentAttribute == UISemanticContentAttribute.ForceRightToLeft ? ReadingOrder.RightToLeft : ReadingOrder.LeftToRight;
            set => SemanticContentAttribute = value == ReadingOrder.RightToLeft ? UISemanticContentAttribute.ForceRightToLeft : UISemanticContentAttribute.ForceLeftToRight;
        }

        public nfloat FontSize
        {
            set => Font = Font.WithSize(value);
        }

        /// <summary>
        /// The font size a binding gives (BindFont()).
        /// </summary>
        public float FontPointSize
        {
            set => Font = Font.WithSize(value);
        }

        /// <summary>
        /// The text, also read out by the screen reader (BindTextInAccessibility()).
        /// </summary>
        public string TextInAccessibility
        {
            set
            {
                Text = value;
                AccessibilityLabel = value;
            }
        }

        /// <summary>
        /// The attributes of the links in the text, applied to the whole text.
        /// </summary>
        public UIStringAttributes LinkTextAttributes
        {
            get => _linkTextAttributes;
            set
            {
                _linkTextAttributes = value;
                Attributes = value?.Dictionary ?? new Foundation.NSDictionary();
            }
        }

        /// <summary>
        /// The styled text (as bindings name it).
        /// </summary>
        public Foundation.NSAttributedString Annotated
        {
            get => AttributedText;
            set => AttributedText = value;
        }

        /// <summary>
        /// The styled text; the user may select it.
        /// </summary>
        public Foundation.NSAttributedString SelectableAnnotated
        {
            get => AttributedText;
            set
            {
                UserInteractionEnabled = true;
                AttributedText = value;
            }
        }

        /// <summary>
        /// The content, alignment and colour of the label, set through nested initializers.
        /// </summary>
        public PaddedLabelStyle LabelStyle => _labelStyle ??= new PaddedLabelStyle(this);

        public string BindFont() => nameof(FontPointSize);

        public string BindTextInAccessibility() => nameof(TextInAccessibility);

        public void MakeCustomText(UIFont font, UIColor textColor)
        {
            Font = font;
            TextColor = textColor;
        }

        /// <summary>
        /// Paragraph text: regular 16 point, wrapping, with space below.
        /// </summary>
        public void MakeParagraph()
        {
            Font = UIFont.FromName(Themes.FontFileNames.MarkPro, 16);
            Lines = 0;
            BottomPadding = 16;
        }

        public void NoBottomPadding()
        {
            BottomPadding = 0;
        }

        /// <summary>
        /// The header at the top of a screen: bold 20 point, centred.
        /// </summary>
        public void MakeGlobalHeader()
        {
            Font = UIFont.FromName(Themes.FontFileNames.MarkProBold, 20);
            TextAlignment = UITextAlignment.Center;
        }
    }

    /// <summary>
    /// The settings of a PaddedLabel grouped as its screens set them; each writes through to the
    /// label.
    /// </summary>
    public sealed class PaddedLabelStyle
    {
        private readonly PaddedLabel _label;

        public PaddedLabelStyle(PaddedLabel label)
        {
            _label = label;
            ContentStyle = new PaddedLabelContentStyle(label);
            ContentTextOverrideStyle = ContentStyle;
            ColorStyle = ContentStyle;
        }

        public PaddedLabelContentStyle ContentStyle { get; }

        public PaddedLabelContentStyle ContentTextOverrideStyle { get; }

        public PaddedLabelContentStyle ColorStyle { get; }

        public UITextAlignment TextAlignment
        {
            get => _label.TextAlignment;
            set => _label.TextAlignment = value;
        }

        public ReadingOrder ContentDirection
        {
            get => _label.ContentDirection;
            set => _label.ContentDirection = value;
        }
    }

    public sealed class PaddedLabelContentStyle
    {
        private readonly PaddedLabel _label;

        public PaddedLabelContentStyle(PaddedLabel label)
        {
            _label = label;
        }

        /// <summary>
        /// The text, already in the user's language.
        /// </summary>
        public string LocalizedText
        {
            get => _label.Text;
            set => _label.Text = value;
        }

        public bool IsAccessibilityElement
        {
            get => _label.IsAccessibilityElement;
            set => _label.IsAccessibilityElement = value;
        }

        public UIColor TextColor
        {
            get => _label.TextColor;
            set => _label.TextColor = value;
        }

        public ReadingOrder ContentDirection
        {
            get => _label.ContentDirection;
            set => _label.ContentDirection = value;
        }
    }
}
