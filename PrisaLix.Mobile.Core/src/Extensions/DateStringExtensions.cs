using System.Globalization;
using System.Runtime.CompilerServices;
using System;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class DateStringExtensions
    {
        /// <summary>
        /// Fixed upper-case English abbreviations, independent of the device culture.
        /// </summary>
        private static readonly string[] MonthAbbreviations = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };

        private static DateTimeFormatInfo _dateTimeFormatInfo;

        /// <summary>
        /// English culture is pinned so month and day names don't follow device language.
        /// </summary>
        private static DateTimeFormatInfo DateTimeFormatInfo { [MethodImpl(MethodImplOptions.NoInlining)] get => _dateTimeFormatInfo ?? (_dateTimeFormatInfo = new CultureInfo("en").DateTimeFormat); }

        /// <summary>
        /// The English long date: "Thursday, March 3, 2017".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToLongDateString(this DateTimeOffset date) => date.ToString("dddd, MMMM d, yyyy", DateTimeFormatInfo);

        /// <summary>
        /// The short English date with the fixed month abbreviation: "MAR 3, 2017".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToAbbreviatedDateString(this DateTimeOffset date) => $"{MonthAbbreviations[date.Month - 1]} {date.Day}, {date.Year}";

        /// <summary>
        /// The date as month/day/year digits, e.g. 03/15/2024; no date gives an empty text.
        /// </summary>
        public static string GetNumericalDateFmtWithSlashes(this DateTimeOffset? date) => date?.ToString("MM'/'dd'/'yyyy", DateTimeFormatInfo) ?? string.Empty;

        /// <summary>
        /// The short English date the screens show: "Mar 3, 2017".
        /// </summary>
        public static string ToStringMonthDayYear(this DateTime date) => date.ToString(Constants.Formats.ShortMonthDayYearFormat, DateTimeFormatInfo);
    }
}
