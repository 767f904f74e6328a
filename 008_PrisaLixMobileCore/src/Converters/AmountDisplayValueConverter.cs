using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts one string to another string for amount display.
    /// </summary>
    public sealed class AmountDisplayValueConverter : MvxValueConverter<string, string>
    {
    }
}
