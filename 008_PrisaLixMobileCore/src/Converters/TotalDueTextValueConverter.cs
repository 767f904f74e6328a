using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Builds the total-due text from an optional amount, using localized text.
    /// </summary>
    public sealed class TotalDueTextValueConverter : BaseValueConverter<decimal?, string>
    {
    }
}
