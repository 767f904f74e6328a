using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Binds the negation of a bool, in both directions.
    /// </summary>
    public sealed class InverseBoolValueConverter : MvxValueConverter<bool, bool>
    {
    }
}
