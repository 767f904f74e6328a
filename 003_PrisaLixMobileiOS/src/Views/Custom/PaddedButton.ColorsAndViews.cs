using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class PaddedButton
    {
        /// <summary>
        /// A button in the style's colours with the text as its title.
        /// </summary>
        public PaddedButton(ButtonStyle style, string text)
        {
            BackgroundColor = style.BackgroundColor;
            TitleColor = style.TitleColor;
            BorderColor = style.BorderColor;
            Text = text;
        }

        /// <summary>
        /// The control that is touched: the padded button itself.
        /// </summary>
        public UIButton Button => this;

        /// <summary>
        /// The view that holds the title: the padded button itself.
        /// </summary>
        public PaddedButton InnerView => this;

        public UILabel Label => TitleLabel;
    }
}
