using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Upper-cases the bound string.
    /// </summary>
    public sealed class ToUpperCaseValueConverter : MvxValueConverter<string, string>
    {
    }
}
