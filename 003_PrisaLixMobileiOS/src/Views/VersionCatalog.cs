using MvvmCross;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The value converters the app registered, found by name for a binding.
    /// </summary>
    public static class VersionCatalog
    {
        public static IMvxValueConverter GetConverter(string name)
            => Mvx.IoCProvider.TryResolve<IMvxValueConverterLookup>(out var converters) ? converters.Find(name) : null;
    }
}
