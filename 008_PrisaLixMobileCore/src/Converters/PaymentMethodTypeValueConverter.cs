using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a PaymentMethodType to display text using localized lookups.
    /// </summary>
    public sealed class PaymentMethodTypeValueConverter : BaseValueConverter<PaymentMethodType, string>
    {
    }
}
