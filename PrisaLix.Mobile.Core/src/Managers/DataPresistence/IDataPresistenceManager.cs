/*
 * Declares a memberless interface, so IsQARunning is reachable only through the class.
 */
namespace PrisaLix.Mobile.Core.Managers.DataPresistence
{
    public interface IDataPresistenceManager
    {
    }
}
