namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Which corners of a button are rounded; None gives square corners.
    /// </summary>
    public enum ButtonRoundedCornerType
    {
        None
    }
}
