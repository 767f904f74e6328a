namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The option the user chose in a dialog (the callers name these spellings).
    /// </summary>
    public enum DialogOptionResult
    {
        None,
        CANCEL,
        CONFIRM,
        Confirm,
        Continue,
        Option2Click,
        Positive,
        ShouldProcess,
        YES,
        Yes
    }
}
