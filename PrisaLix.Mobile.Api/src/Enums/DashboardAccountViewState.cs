/*
 * Display state of an account on the dashboard; zero is Normal.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum DashboardAccountViewState
    {
        Normal,
        Warning,
        Alert
    }
}
