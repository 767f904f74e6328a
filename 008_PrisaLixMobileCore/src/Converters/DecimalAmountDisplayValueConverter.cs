using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Display a decimal value as a proper display amount.
    /// </summary>
    public sealed class DecimalAmountDisplayValueConverter : MvxValueConverter<decimal?, string>
    {
    }
}
