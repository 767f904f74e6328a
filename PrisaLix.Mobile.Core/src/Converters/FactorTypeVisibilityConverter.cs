using PrisaLix.Mobile.Api.Enums;
using static PrisaLix.Mobile.Api.Enums.FactorType;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Type Visibility Converter.
    /// </summary>
    /// <seealso cref="Converters.TypeVisibilityConverter{FactorType}" />
    public sealed class FactorTypeVisibilityConverter : TypeVisibilityConverter<FactorType>
    {
    }
}
