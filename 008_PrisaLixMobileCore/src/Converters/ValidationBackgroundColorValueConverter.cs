using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Background colour for each ValidationType.
    /// </summary>
    public sealed class ValidationBackgroundColorValueConverter : MvxColorValueConverter<ValidationType>
    {
    }
}
