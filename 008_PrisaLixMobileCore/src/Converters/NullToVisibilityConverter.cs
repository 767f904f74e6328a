using MvvmCross.Plugin.Visibility;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Untyped, so any value, including one of a reference type, decides visibility.
    /// </summary>
    public sealed class NullToVisibilityConverter : MvxBaseVisibilityValueConverter
    {
    }
}
