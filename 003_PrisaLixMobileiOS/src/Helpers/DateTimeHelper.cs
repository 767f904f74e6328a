using System;
using Foundation;

namespace PrisaLix.Mobile.iOS.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// The date as the system's date type, read as local time when it has no kind.
        /// </summary>
        public static NSDate ToNsDate(DateTime date)
        {
            return (NSDate)(date.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(date, DateTimeKind.Local) : date);
        }
    }
}
