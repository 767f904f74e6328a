using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats an optional date as a long date string.
    /// </summary>
    public sealed class LongDateConverter : MvxValueConverter<DateTimeOffset?, string>
    {
    }
}
