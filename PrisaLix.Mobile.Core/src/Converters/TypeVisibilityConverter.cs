using MvvmCross.Plugin.Visibility;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Shared base for the enum-driven visibility converters; subclasses fix TType.
    /// </summary>
    public abstract class TypeVisibilityConverter<TType> : MvxBaseVisibilityValueConverter<TType>
    {
        /// <summary>
        /// Visible when the value is the type given as the parameter (the value or its name).
        /// </summary>
        protected override MvxVisibility Convert(TType value, object parameter, CultureInfo culture)
            => Equals(value, parameter) || value?.ToString() == parameter?.ToString() ? MvxVisibility.Visible : MvxVisibility.Collapsed;
    }
}
