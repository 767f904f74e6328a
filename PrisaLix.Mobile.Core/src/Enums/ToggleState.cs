namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// The state a toggle or checkbox was switched to.
    /// </summary>
    public enum ToggleState
    {
        On,
        Off
    }
}
