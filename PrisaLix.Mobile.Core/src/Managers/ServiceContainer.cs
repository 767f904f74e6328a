using MvvmCross;

namespace PrisaLix.Mobile.Core.Managers
{
    /// <summary>
    /// Resolves the app's registered services for code that runs outside a view model.
    /// </summary>
    public static class ServiceContainer
    {
        public static T Resolve<T>() where T : class
        {
            return Mvx.IoCProvider.Resolve<T>();
        }
    }
}
