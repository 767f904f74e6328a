namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// How an account is auto-linked: to a profile the account already shares an owner with, or
    /// to a new one.
    /// </summary>
    public enum AutoLinkType
    {
        None,
        SameOwner
    }
}
