namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Where a neighbouring view lies relative to the view that takes its background.
    /// </summary>
    public enum RectLocation
    {
        ABOVE,
        BELOW
    }
}
