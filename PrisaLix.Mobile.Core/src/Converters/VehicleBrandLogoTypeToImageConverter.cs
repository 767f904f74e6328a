/*
 * Base class for platform logo converters: each platform supplies the image type and both lookups,
 * and the binding parameter picks the size.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using static PrisaLix.Mobile.Api.Enums.BrandLogoType;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public abstract class VehicleBrandLogoTypeToImageConverter<TImage> : MvxValueConverter<BrandLogoType, TImage>
    {
        /// <summary>
        /// Chosen only for the exact string "Large"; any other parameter, including null or
        /// "large", goes to GetImage.
        /// </summary>
        protected abstract TImage GetLargeImage(BrandLogoType brandLogoType);
        protected abstract TImage GetImage(BrandLogoType brandLogoType);


        /// <summary>
        /// The parameter "Large" asks for the large variant.
        /// </summary>
        protected override TImage Convert(BrandLogoType value, Type targetType, object parameter, CultureInfo culture)
            => parameter as string == "Large" ? GetLargeImage(value) : GetImage(value);
    }
}
