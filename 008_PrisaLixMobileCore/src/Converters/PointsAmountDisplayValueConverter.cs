using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Points amount display value converter.
    /// </summary>
    public sealed class PointsAmountDisplayValueConverter : MvxValueConverter<decimal?, string>
    {
    }
}
