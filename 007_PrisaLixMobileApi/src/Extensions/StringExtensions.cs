using System.Security.Cryptography;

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
    }
}
