using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Interface for formatting account data to be displayed
    /// </summary>
    public interface IDisplayFormatter
    {
        /// <summary>
        /// Formats a weighted average interest rate as a percentage.
        /// </summary>
        /// <param name="amount">Amount to be formatted</param>
        /// <returns>The formatted amount</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string FormatPercentage(decimal? amount);
    }
}
