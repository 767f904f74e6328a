namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Connectivity checks (the URL navigators are handed this service).
    /// </summary>
    public interface IConnectivityService
    {
    }
}
