using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Extension methods for List data types.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Optimization for concatinating lists of strings.
        /// </summary>
        public static string Concatenate(this List<string> text, char seperation = ',')
        {
            // An empty list gives an empty string; a null list is not handled here and throws on
            // Count.
            if (text.Count == 0) return string.Empty;
            else
            {
                int count = 0;
                var result = new System.Text.StringBuilder();
                // The counter reaches Count only on the last item, so every item but the last is
                // followed by the separator and a space: ["a","b","c"] with ',' gives "a, b, c".
                text.ForEach(item => result.AppendFormat("{0}{1}", item, ++count == text.Count ? string.Empty : $"{seperation} "));
                return result.ToString();
            }
        }
    }
}
