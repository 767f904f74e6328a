using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class BorderedTextField
    {
        private UILabel _label;
        private UIView _bottomBorder;

        /// <summary>
        /// A field showing the placeholder while empty, taking text from the given keyboard, with the
        /// identifier UI tests find it by.
        /// </summary>
        public BorderedTextField(string placeholderText, string identifier = null, UIKeyboardType keyboardType = UIKeyboardType.Default)
            : this()
        {
            Placeholder = placeholderText;
            AccessibilityIdentifier = identifier;
            KeyboardType = keyboardType;
        }

        /// <summary>
        /// The text shown while the field is empty (a property, so it can be bound).
        /// </summary>
        public string PlaceholderText
        {
            get => Placeholder;
            set => Placeholder = value;
        }

        public nfloat PreferredHeight
        {
            set => HeightAnchor.ConstraintEqualTo(value).Active = true;
        }

        /// <summary>
        /// Gives the field the font and text colour of the style.
        /// </summary>
        public Style Style
        {
            set
            {
                var textStyle = new StyleAttributes(value);
                Font = textStyle.Font.RegularFont;
                TextColor = textStyle.TextColor;
            }
        }

        /// <summary>
        /// The field's own view, to put extra controls (such as a show-password button) in.
        /// </summary>
        public UIView View => this;

        /// <summary>
        /// The caption shown over the field; made on first use.
        /// </summary>
        public UILabel Label
        {
            get
            {
                if (_label == null)
                {
                    _label = new UILabel { TranslatesAutoresizingMaskIntoConstraints = false, Font = UIFont.SystemFontOfSize(12) };
                    AddSubview(_label);
                    _label.LeadingAnchor.ConstraintEqualTo(LeadingAnchor).Active = true;
                    _label.BottomAnchor.ConstraintEqualTo(TopAnchor).Active = true;
                }
                return _label;
            }
        }

        /// <summary>
        /// The line along the bottom of the field, whose colour a binding may set; made on first use.
        /// </summary>
        public UIView BottomBorder
        {
            get
            {
                if (_bottomBorder == null)
                {
                    _bottomBorder = new UIView { TranslatesAutoresizingMaskIntoConstraints = false, BackgroundColor = UIColor.LightGray };
                    AddSubview(_bottomBorder);
                    _bottomBorder.LeadingAnchor.ConstraintEqualTo(LeadingAnchor).Active = true;
                    _bottomBorder.TrailingAnchor.ConstraintEqualTo(TrailingAnchor).Active = true;
                    _bottomBorder.BottomAnchor.ConstraintEqualTo(BottomAnchor).Active = true;
                    _bottomBorder.HeightAnchor.ConstraintEqualTo(1).Active = true;
                }
                return _bottomBorder;
            }
        }

        /// <summary>
        /// Switches the field to phone number entry (the phone pad keyboard) or back.
        /// </summary>
        public void SetPhone(bool isPhone)
        {
            KeyboardType = isPhone ? UIKeyboardType.PhonePad : UIKeyboardType.Default;
        }
    }
}
