/*
 * Empty ILogging implementation that adds no members or behaviour.
 */
namespace PrisaLix.Mobile.iOS.Services
{
    public sealed class AppLogging : ILogging
    {
    }
}
