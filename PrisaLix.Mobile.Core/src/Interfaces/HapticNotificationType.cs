namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The kinds of notification feedback of the haptic engine.
    /// </summary>
    public enum HapticNotificationType
    {
        Success
    }
}
