using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Foundation;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A modal's body text as the text view shows it: its web addresses and the app's own links
    /// (mvx://…) are links.
    /// </summary>
    public sealed class AppLinkedUrlConverter : MvxValueConverter<string, NSAttributedString>
    {
        private static readonly Regex LinkPattern = new Regex(@"(https?|mvx)://\S+");

        protected override NSAttributedString Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = new NSMutableAttributedString(value ?? string.Empty);
            foreach (Match link in LinkPattern.Matches(value ?? string.Empty))
            {
                text.AddAttributes(new UIStringAttributes { Link = new NSUrl(link.Value) }, new NSRange(link.Index, link.Length));
            }
            return text;
        }
    }
}
