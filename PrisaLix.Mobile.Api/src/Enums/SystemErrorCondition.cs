namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A system error that ends the session (the login screen says which).
    /// </summary>
    public enum SystemErrorCondition
    {
        Unknown
    }
}
