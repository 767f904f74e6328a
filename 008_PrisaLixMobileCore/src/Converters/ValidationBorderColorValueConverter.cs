using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Border colour for each ValidationType.
    /// </summary>
    public sealed class ValidationBorderColorValueConverter : MvxColorValueConverter<ValidationType>
    {
    }
}
