using MvvmCross.Plugin.Visibility;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Visibility is decided from a string value.
    /// </summary>
    public sealed class EmptyStringToVisibilityConverter : MvxBaseVisibilityValueConverter<string>
    {
    }
}
