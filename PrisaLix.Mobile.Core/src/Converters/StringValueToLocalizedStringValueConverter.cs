using MvvmCross.Converters;
using System;
using System.Globalization;
using System.Linq;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// The text under the key (the parameter, or the first of the parameters, the others its
    /// further arguments) with the value put in; the value alone when there is no such text.
    /// </summary>
    public sealed class StringValueToLocalizedStringValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var parameters = parameter as object[] ?? new[] { parameter };
            var text = AppSession.AppResources.GetString(parameters[0] as string ?? string.Empty);
            return text == null ? value?.ToString() : string.Format(text, parameters.Skip(1).Prepend(value).ToArray());
        }
    }
}
