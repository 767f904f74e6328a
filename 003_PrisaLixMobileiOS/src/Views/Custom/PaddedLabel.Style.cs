namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedLabel
    {
        /// <summary>
        /// A label with the font and text colour of the given style.
        /// </summary>
        public PaddedLabel(Style style)
            : this()
        {
            Style = style;
        }

        /// <summary>
        /// A label with the style's font and colour and the given padding.
        /// </summary>
        public PaddedLabel(Style style, Padding padding)
            : this(style)
        {
            TopPadding = padding.Top;
            LeftPadding = padding.Left;
            BottomPadding = padding.Bottom;
            RightPadding = padding.Right;
        }

        /// <summary>
        /// Gives the label the font and text colour of the style.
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
