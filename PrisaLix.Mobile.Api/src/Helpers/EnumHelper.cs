using System;
using System.ComponentModel;
using System.Reflection;

namespace PrisaLix.Mobile.Api.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// The member's [Description] text, or its name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
        }

        /// <summary>
        /// The logo type named by the vehicle's brand logo text (any case), or the first type.
        /// </summary>
        public static Enums.BrandLogoType GetBrandLogoType(this string brandLogo) =>
            Enum.TryParse<Enums.BrandLogoType>(brandLogo, true, out var value) ? value : default;
    }
}
