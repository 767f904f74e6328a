namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// What the screens hand to the theme-dependent converters; nothing sends a theme change yet.
    /// </summary>
    public sealed class ThemeChangedMessenger
    {
    }
}
