using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Debit account number mask value converter.
    /// </summary>
    public sealed class DebitAccountNumberMaskValueConverter : MvxValueConverter<string, string>
    {
    }
}
