// Stand-in for MvvmCross (not served here): the static entry point to the IoC container.
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        private static IMvxIoCProvider _ioCProvider;

        public static IMvxIoCProvider IoCProvider
        {
            get => _ioCProvider ?? (_ioCProvider = new MvxIoCContainer());
            set => _ioCProvider = value;
        }

        public static T Resolve<T>()
            where T : class
            => IoCProvider.Resolve<T>();
    }
}
