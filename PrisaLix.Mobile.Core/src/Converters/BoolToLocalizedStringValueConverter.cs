using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// A text picked by a flag: the text under the key (the parameter) with "_True" or "_False"
    /// after it.
    /// </summary>
    public sealed class BoolToLocalizedStringValueConverter : MvxValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
            => AppSession.AppResources.GetString($"{parameter}_{value}");
    }
}
