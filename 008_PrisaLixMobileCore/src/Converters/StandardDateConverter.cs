using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats an optional DateTime as a standard date string.
    /// </summary>
    public sealed class StandardDateConverter : MvxValueConverter<DateTime?, string>
    {
    }
}
