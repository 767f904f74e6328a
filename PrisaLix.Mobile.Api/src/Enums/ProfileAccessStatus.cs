namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// Whether the profile may be used.
    /// </summary>
    public enum ProfileAccessStatus
    {
    }
}
