namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// Why the user was signed out.
    /// </summary>
    public enum LogoutCondition
    {
    }
}
