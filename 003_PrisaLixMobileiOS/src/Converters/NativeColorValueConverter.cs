using System.Globalization;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A view model's colour as the platform's colour.
    /// </summary>
    public sealed class NativeColorValueConverter : MvxColorValueConverter<System.Drawing.Color>
    {
        protected override System.Drawing.Color Convert(System.Drawing.Color value, object parameter, CultureInfo culture) => value;
    }
}
