using System;
using System.Globalization;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The app bundle's image at the file path; none for no path.
    /// </summary>
    public sealed class ImageFilePathToBundleValueConverter : MvxValueConverter<string, UIImage>
    {
        protected override UIImage Convert(string value, Type targetType, object parameter, CultureInfo culture) => string.IsNullOrEmpty(value) ? null : UIImage.FromBundle(value);
    }
}
