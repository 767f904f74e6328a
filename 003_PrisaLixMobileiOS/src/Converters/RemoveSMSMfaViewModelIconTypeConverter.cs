/*
 * Maps the remove-text-code screen's icon type to an image from the app bundle, so a binding can
 * set the icon straight from the view model's value.
 */
using System;
using System.Globalization;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The image of the remove-text-code screen's icon.
    /// </summary>
    public sealed class RemoveSMSMfaViewModelIconTypeConverter : MvxValueConverter<RemoveSmsMfaIconType, UIImage>
    {
        /// <summary>
        /// Only Warning has a picture; every other value gives null and the image view shows
        /// nothing.
        /// </summary>
        protected override UIImage Convert(RemoveSmsMfaIconType value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            RemoveSmsMfaIconType.Warning => UIImage.FromBundle(ImageFileNames.WarningIcon),
            _ => null,
        };
    }
}
