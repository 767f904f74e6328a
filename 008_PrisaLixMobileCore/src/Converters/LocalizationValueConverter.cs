using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Localization value converter. Meant to be used with the Fluent bindings with '.WithConversion'.
    /// </summary>
    public sealed class LocalizationValueConverter : MvxValueConverter
    {
    }
}
