/*
 * How often payments fall due; Unknown is the zero default, and each Description text matches its
 * member name.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum PaymentFrequencyType
    {
        [Description("Unknown")]
        Unknown,
        [Description("Monthly")]
        Monthly,
        [Description("SemiMonthly")]
        SemiMonthly,
        [Description("BiWeekly")]
        BiWeekly,
        [Description("Weekly")]
        Weekly
    }
}
