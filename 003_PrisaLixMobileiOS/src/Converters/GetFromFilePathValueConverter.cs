using System;
using System.Globalization;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The image in the file at the path; none for no path.
    /// </summary>
    public sealed class GetFromFilePathValueConverter : MvxValueConverter<string, UIImage>
    {
        protected override UIImage Convert(string value, Type targetType, object parameter, CultureInfo culture) => value == null ? null : UIImage.FromFile(value);
    }
}
