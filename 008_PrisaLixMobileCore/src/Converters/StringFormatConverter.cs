using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a string using a format.
    /// </summary>
    public sealed class StringFormatConverter : MvxValueConverter<string, string>
    {
    }
}
