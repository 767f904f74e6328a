using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Display a long value as a proper display amount.
    /// </summary>
    public sealed class LongAmountDisplayValueConverter : MvxValueConverter<long?, string>
    {
    }
}
