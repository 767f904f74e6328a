namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// Tags that mark the views the table sources add to their cells and headers.
    /// </summary>
    public enum ViewTags
    {
        MAIN_ACTION_VIEW = 9001
    }
}
