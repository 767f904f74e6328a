using System;
using System.Collections.Generic;
using MvvmCross.Binding.Extensions;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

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

        /// <summary>
        /// Shows only the last four characters: "123456789" becomes "*****6789".
        /// </summary>
        public static string MaskAccountNumber(this string accountNumber)
        {
            if (string.IsNullOrEmpty(accountNumber) || accountNumber.Length <= 4)
            {
                return accountNumber;
            }

            return new string('*', accountNumber.Length - 4) + accountNumber.Substring(accountNumber.Length - 4);
        }

        /// <summary>
        /// "PrincipalPayment" or "PRINCIPAL_PAYMENT" becomes "Principal Payment".
        /// </summary>
        public static string ToSpacedString(this string text)
        {
            var words = Regex.Matches(text.Replace('_', ' '), "[A-Z]+(?=[A-Z][a-z])|[A-Z]?[a-z]+|[A-Z]+|\\d+");
            return string.Join(" ", words.Select(word => word.Value.Length > 1 && word.Value.All(char.IsUpper)
                ? word.Value.Substring(0, 1) + word.Value.Substring(1).ToLowerInvariant()
                : char.ToUpperInvariant(word.Value[0]) + word.Value.Substring(1)));
        }

        /// <summary>
        /// The name/value pairs of a link whose query is base64 encoded after the splitter:
        /// "…nav=" + base64("a=1&amp;b=2") gives a=1, b=2.
        /// </summary>
        public static NameValueCollection FromBase64NameValueCollection(this string text, string splitter)
        {
            var encoded = text.Contains(splitter) ? text.Split(splitter).Last() : text;
            var decoded = Encoding.UTF8.GetString(Convert.FromBase64String(Uri.UnescapeDataString(encoded)));
            return HttpUtility.ParseQueryString(decoded);
        }

        /// <summary>
        /// The app's text for the resource key; the key itself when there is none.
        /// </summary>
        /// <summary>
        /// Only the digits of a phone number: "(555) 123-4567" gives "5551234567".
        /// </summary>
        public static string StripPhoneNumberFormatting(this string phoneNumber) => new string((phoneNumber ?? string.Empty).Where(char.IsDigit).ToArray());

        /// <summary>
        /// A ten-digit number shown as (555) 123-4567; any other text stays as it is.
        /// </summary>
        public static string ApplyPhoneNumberMask(this string phoneNumber)
        {
            var digits = phoneNumber.StripPhoneNumberFormatting();
            return digits.Length == 10 ? $"({digits.Substring(0, 3)}) {digits.Substring(3, 3)}-{digits.Substring(6)}" : phoneNumber;
        }

        public static bool GetPreferenceBool(this string key, bool defaultValue = false) => Xamarin.Essentials.Preferences.Get(key, defaultValue);

        public static string FormatInvariant(this string format, params object[] args) => string.Format(CultureInfo.InvariantCulture, format, args);

        public static string Localize(this string key) => AppSession.AppResources.GetString(key) ?? key;

        /// <summary>
        /// The text without its Markdown marks: "**Earn** _more_" becomes "Earn more"; "\*"
        /// keeps a literal "*".
        /// </summary>
        public static string EscapeMARKdownParse(this string text) =>
            Regex.Replace(Regex.Replace(text, @"(?<!\\)[*_`#]", string.Empty), @"\\([*_`#\\])", "$1");

        /// <summary>
        /// Replaces the characters a file name cannot hold with '_'.
        /// </summary>
        public static string ToSafeFilename(this string name) =>
            string.Concat(name.Select(character => Path.GetInvalidFileNameChars().Contains(character) || character == ' ' ? '_' : character));
    }
}
