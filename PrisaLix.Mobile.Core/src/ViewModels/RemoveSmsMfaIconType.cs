namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The icon the remove-text-code screen shows beside its question.
    /// </summary>
    public enum RemoveSmsMfaIconType
    {
        Warning,
    }
}
