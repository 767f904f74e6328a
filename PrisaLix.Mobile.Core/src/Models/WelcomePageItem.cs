namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// One welcome slide: its background image, its icon and its message.
    /// </summary>
    public sealed class WelcomePageItem
    {
        public string BackgroundImage { get; set; }

        public string Icon { get; set; }

        public string Message { get; set; }
    }
}
