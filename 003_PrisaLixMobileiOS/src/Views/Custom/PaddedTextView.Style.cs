namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedTextView
    {
        /// <summary>
        /// A text view with the style's font and colour and the given padding.
        /// </summary>
        public PaddedTextView(Style style, Padding padding)
            : this()
        {
            Style = style;
            TopPadding = padding.Top;
            LeftPadding = padding.Left;
            BottomPadding = padding.Bottom;
            RightPadding = padding.Right;
        }

        /// <summary>
        /// Gives the text view the font and text colour of the style.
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
    }
}
