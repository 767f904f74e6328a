namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Which border lines a view draws: none, all four sides, the right side, or a bottom line
    /// inset from both ends.
    /// </summary>
    public enum BorderType
    {
        NONE,
        ALL,
        RIGHT,
        BOTTOM_MIDDLE
    }
}
