namespace PrisaLix.Mobile.Core.Utilities
{
    /// <summary>
    /// Text helpers of the payment amount screens.
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// The value with all but its last four characters masked.
        /// </summary>
        public static string GetMaskedString(string value) => Extensions.StringExtensions.MaskAccountNumber(value);
    }
}
