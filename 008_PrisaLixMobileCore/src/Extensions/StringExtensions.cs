using System;
using System.Collections.Generic;
using MvvmCross.Binding.Extensions;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Useful extensions for manipulating strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Returns a list of strings by splitting a string based on a supplied string/symbol.
        /// </summary>
        /// <returns>List object</returns>
        /// <param name="str">String.</param>
        /// <param name="delimiter">Delimiter.</param>
        public static string[] Split(this string str, string delimiter)
            => str.Split(new[] { delimiter }, StringSplitOptions.None);
    }
}
