namespace PrisaLix.Mobile.Core.Localization
{
    /// <summary>
    /// The direction a text reads in.
    /// </summary>
    public enum ReadingOrder
    {
        LeftToRight,
        RightToLeft,
    }
}
