using MvvmCross;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Resolves a service from the app's container.
    /// </summary>
    public static class GenericServices
    {
        public static T GetService<T>() where T : class => Mvx.IoCProvider.Resolve<T>();
    }
}
