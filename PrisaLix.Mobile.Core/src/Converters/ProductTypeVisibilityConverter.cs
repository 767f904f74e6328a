using PrisaLix.Mobile.Api.Enums;
using static PrisaLix.Mobile.Api.Enums.ProductType;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Product Type Visibility Converter.
    /// </summary>
    /// <seealso cref="Converters.TypeVisibilityConverter{ProductType}" />
    public sealed class ProductTypeVisibilityConverter : TypeVisibilityConverter<ProductType>
    {
    }
}
