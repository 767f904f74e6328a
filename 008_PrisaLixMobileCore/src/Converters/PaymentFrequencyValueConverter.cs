using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a frequency string through the converter's localized text.
    /// </summary>
    public sealed class PaymentFrequencyValueConverter : BaseValueConverter<string, string>
    {
    }
}
