namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// How a user interaction on a page is counted.
    /// </summary>
    public enum ClickRules
    {
        PageClicks,
        OtherClicks
    }
}
