using System;
using System.ComponentModel;
using System.Linq;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The member's Description attribute, else its name.
        /// </summary>
        /// <summary>
        /// The member's name as words: AutoLoan gives "Auto Loan".
        /// </summary>
        public static string ToTitleCase(this Enum value) => value.ToString().ToSpacedString();

        public static string GetDescription(this Enum value)
        {
            var attribute = value.GetType().GetField(value.ToString())?
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .OfType<DescriptionAttribute>()
                .FirstOrDefault();
            return attribute?.Description ?? value.ToString();
        }

        /// <summary>
        /// Unknown is a frequency without a value.
        /// </summary>
        public static bool HasValue(this Api.Enums.PaymentFrequencyType value) => value != Api.Enums.PaymentFrequencyType.Unknown;
    }
}
