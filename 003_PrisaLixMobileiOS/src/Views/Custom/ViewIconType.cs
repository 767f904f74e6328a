namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Which icon a pressable view shows beside its text.
    /// </summary>
    public enum ViewIconType
    {
        Right
    }
}
