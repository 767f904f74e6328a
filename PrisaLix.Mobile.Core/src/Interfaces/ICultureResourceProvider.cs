using System.Runtime.CompilerServices;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Localized repository interface.
    /// </summary>
    public interface ICultureResourceProvider : IMvxLocalizedTextSourceOwner
    {
        /// <summary>
        /// Gets a string value by key
        /// </summary>
        /// <param name="entryKey">Key to use to retrieve key-value pair</param>
        /// <returns>The string value attached to the supplied key</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetTextFromResource(string entryKey);

        /// <summary>
        /// Gets a string value by key and merge with string.Format()
        /// </summary>
        /// <param name="entryKey">Key to use to retrieve key-value pair</param>
        /// <param name="args">Arguments to supply to string.Format()</param>
        /// <returns>The string value attached to the supplied key</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetTextFromResource(string entryKey, params object[] args);
    }
}
