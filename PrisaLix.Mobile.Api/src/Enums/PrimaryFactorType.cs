namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// How an account is paid.
    /// </summary>
    public enum PrimaryFactorType
    {
        None,
        Ach,
        Card
    }
}
