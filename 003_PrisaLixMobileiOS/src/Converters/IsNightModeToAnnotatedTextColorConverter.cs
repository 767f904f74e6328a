using System;
using System.Globalization;
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The link attributes of an annotated text for the theme: light links in night mode, dark
    /// links otherwise, in the annotated body font.
    /// </summary>
    public sealed class IsNightModeToAnnotatedTextColorConverter : MvxValueConverter<bool, UIStringAttributes>
    {
        private readonly AnnotatedTextStyles _styles;

        public IsNightModeToAnnotatedTextColorConverter(AnnotatedTextStyles styles, ThemeChangedMessenger themeChangedMessenger)
        {
            _styles = styles;
        }

        protected override UIStringAttributes Convert(bool value, Type targetType, object parameter, CultureInfo culture) => new UIStringAttributes
        {
            ForegroundColor = value ? UIColor.White : UIColor.Black,
            Font = _styles.BodyFontMedium,
            UnderlineStyle = NSUnderlineStyle.Single,
        };
    }
}
