using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a string to the string shown as a placeholder.
    /// </summary>
    public sealed class PlaceholderStringValueConverter : MvxValueConverter<string, string>
    {
    }
}
