namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// The kind of control a tracked tap was on.
    /// </summary>
    public enum UserInteractionCtaType
    {
        Button,
        Link
    }
}
