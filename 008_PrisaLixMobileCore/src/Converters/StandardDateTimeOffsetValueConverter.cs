using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats an optional DateTimeOffset as a standard date string.
    /// </summary>
    public sealed class StandardDateTimeOffsetValueConverter : MvxValueConverter<DateTimeOffset?, string>
    {
    }
}
