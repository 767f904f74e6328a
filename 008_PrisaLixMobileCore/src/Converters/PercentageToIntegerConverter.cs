using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Takes a float percentage and produces an int.
    /// </summary>
    public sealed class PercentageToIntegerConverter : BaseValueConverter<float, int>
    {
    }
}
