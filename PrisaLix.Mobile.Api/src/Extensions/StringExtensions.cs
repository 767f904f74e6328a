using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Each group accepts digits or 'X', so masked numbers still format. For example,
        /// 5551234567 becomes 555-123-4567.
        /// </summary>
        private const string USPhoneNumber10DigitRegex = @"([\dX]{3})([\dX]{3})([\dX]{4})";
        /// <summary>
        /// For example, 15551234567 becomes 1-555-123-4567.
        /// </summary>
        private const string USPhoneNumber11DigitRegex = @"([\dX]{1})([\dX]{3})([\dX]{3})([\dX]{4})";
        private const string USPhoneNumber7DigitRegex = @"([\dX]{3})([\dX]{4})";
        private const string USPhoneNumber10DigitRegexLayout = "$1-$2-$3";
        private const string USPhoneNumber11DigitRegexLayout = "$1-$2-$3-$4";
        private const string USPhoneNumber7DigitRegexLayout = "$1-$2";
        /// <summary>
        /// Country and area code are optional and separators may be '-' or a space. The last four
        /// digits must be real digits, never 'X'.
        /// </summary>
        private const string USPhoneNumberRegex = @"^(?:(?<countryCode>\+\d{1,2})?\s?)?(?:(?<areaCode>[\dX]{3})[-\s]?)?(?<prefix>[\dX]{3})[-\s]?(?<lineNumber>\d{4})$";

        /// <summary>
        /// A masked three-digit group.
        /// </summary>
        private const string PhoneNumberMaskGroup = "XXX";

        /// <summary>
        /// A 7, 10 or 11 digit number (digits or X, other characters dropped) in the dashed US
        /// layout; any other length is returned as given.
        /// </summary>
        public static string FormatUsPhoneNumber(this string phoneNumber)
        {
            var digits = new string(phoneNumber.Where(c => char.IsDigit(c) || c == 'X').ToArray());
            switch (digits.Length)
            {
                case 7:
                    return Regex.Replace(digits, USPhoneNumber7DigitRegex, USPhoneNumber7DigitRegexLayout);
                case 10:
                    return Regex.Replace(digits, USPhoneNumber10DigitRegex, USPhoneNumber10DigitRegexLayout);
                case 11:
                    return Regex.Replace(digits, USPhoneNumber11DigitRegex, USPhoneNumber11DigitRegexLayout);
                default:
                    return phoneNumber;
            }
        }

        /// <summary>
        /// The transaction type named by the text (any case), or the first type when none is.
        /// </summary>
        public static TransactionType GetTransactionType(this string transactionType) =>
            Enum.TryParse<TransactionType>(transactionType, true, out var value) ? value : default;
    }
}
