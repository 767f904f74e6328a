using System;
using System.Globalization;
using Foundation;
using MvvmCross.Converters;
using PrisaLix.Mobile.iOS.Themes.Resources;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A text in the font, colour and alignment of the AnnotatedTextStyles given as parameter
    /// (the shared body styles when none is given).
    /// </summary>
    public sealed class AnnotatedTextStylesValueConverter : MvxValueConverter<string, NSAttributedString>
    {
        protected override NSAttributedString Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var styles = parameter as AnnotatedTextStyles ?? AnnotatedTextStyles.Instance;
            return new NSAttributedString(
                value ?? string.Empty,
                font: styles.BodyFontRegular(styles.FontSize),
                foregroundColor: styles.Color,
                paragraphStyle: new NSMutableParagraphStyle { Alignment = (UITextAlignment)styles.Alignment });
        }
    }
}
