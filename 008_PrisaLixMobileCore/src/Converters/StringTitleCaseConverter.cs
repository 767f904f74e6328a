using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Title-cases the text; the fluent TitleCase binding extension uses this converter.
    /// </summary>
    public sealed class StringTitleCaseConverter : MvxValueConverter<string, string>
    {
    }
}
