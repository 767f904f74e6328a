using MvvmCross;
using MvvmCross.IoC;

namespace PrisaLix.Mobile.iOS.Adapters
{
    /// <summary>
    /// The app's service container.
    /// </summary>
    public static class IocConfig
    {
        public static IMvxIoCProvider Container => Mvx.IoCProvider;
    }
}
