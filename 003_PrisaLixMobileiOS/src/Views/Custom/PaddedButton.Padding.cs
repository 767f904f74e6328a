using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class PaddedButton
    {
        private ButtonPadding _buttonPadding;

        /// <summary>
        /// Gives the button the font and title colour of the style.
        /// </summary>
        public Style Style
        {
            set
            {
                var textStyle = new StyleAttributes(value);
                Font = textStyle.Font.RegularFont;
                TitleColor = textStyle.TextColor;
            }
        }

        /// <summary>
        /// The button's own padding: a side set on it changes the button's content insets.
        /// </summary>
        public ButtonPadding GetPadding()
        {
            return _buttonPadding ?? (_buttonPadding = new ButtonPadding(this));
        }

        public sealed class ButtonPadding
        {
            private readonly UIButton _button;

            public ButtonPadding(UIButton button)
            {
                _button = button;
            }

            public nfloat LeftPadding
            {
                set
                {
                    var insets = _button.ContentEdgeInsets;
                    insets.Left = value;
                    _button.ContentEdgeInsets = insets;
                }
            }

            public nfloat RightPadding
            {
                set
                {
                    var insets = _button.ContentEdgeInsets;
                    insets.Right = value;
                    _button.ContentEdgeInsets = insets;
                }
            }
        }
    }
}
