using System;
using System.Globalization;
using MvvmCross.Converters;
using PrisaLix.Mobile.iOS.Themes;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The message shown under the nickname: the rule's own message, or the general invalid
    /// nickname text when the rule has none.
    /// </summary>
    public sealed class NicknameDisplayErrorMessageConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => string.IsNullOrEmpty(value) ? Strings.InvalidNickname : value;
    }
}
