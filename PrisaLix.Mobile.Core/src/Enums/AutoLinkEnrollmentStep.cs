namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Where the auto-link enrollment stands: nothing pending, or accounts found that wait to be
    /// linked (step 2).
    /// </summary>
    public enum AutoLinkEnrollmentStep
    {
        None,
        Step2
    }
}
