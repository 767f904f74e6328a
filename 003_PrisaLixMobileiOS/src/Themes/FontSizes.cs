namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// The text sizes of the app, in points.
    /// </summary>
    public static class FontSizes
    {
        public const float Small = 14;
    }
}
