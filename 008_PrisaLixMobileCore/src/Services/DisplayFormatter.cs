using System.Globalization;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Formats values for display, holding its own percentage number format.
    /// </summary>
    public sealed class DisplayFormatter : IDisplayFormatter
    {
        private readonly NumberFormatInfo PercentageFormat;
    }
}
