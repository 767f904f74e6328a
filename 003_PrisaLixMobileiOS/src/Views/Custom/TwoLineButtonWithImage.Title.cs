namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The two lines by the names the screens bind: the title, and the caption shown while it has
    /// text.
    /// </summary>
    public sealed partial class TwoLineButtonWithImage
    {
        public string Title
        {
            get => TitleLabel.Text;
            set => TitleLabel.Text = value;
        }

        public string Subtitle
        {
            get => CaptionLabel.Text;
            set
            {
                CaptionLabel.Text = value;
                ShowCaption = !string.IsNullOrEmpty(value);
            }
        }
    }
}
