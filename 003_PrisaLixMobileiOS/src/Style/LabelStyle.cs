namespace PrisaLix.Mobile.iOS.Style
{
    /// <summary>
    /// Text styles of the display labels: heading or paragraph, and the text colour.
    /// </summary>
    public enum LabelStyle
    {
        H4Url,
        P1UrlMedium,
        P1UrlDarkest
    }
}
