using System.Globalization;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes on a value that reads as a decimal number; no value fails.
    /// </summary>
    public sealed class IsDecimalRule<T> : ValidationRule<T>
    {
        public override bool Check(T value) => value != null && decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out _);
    }
}
