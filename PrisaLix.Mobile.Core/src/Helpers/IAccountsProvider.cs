namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Supplies the website that accounts paying on another (NextGen) site are sent to.
    /// </summary>
    public interface IAccountsProvider
    {
        string AccountsDifferentNextGenUrl { get; }
    }
}
