namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// The app's logging, registered at setup.
    /// </summary>
    public interface ILogging
    {
    }
}
