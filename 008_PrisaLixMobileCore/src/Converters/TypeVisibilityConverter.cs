using MvvmCross.Plugin.Visibility;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Shared base for the enum-driven visibility converters; subclasses fix TType.
    /// </summary>
    public abstract class TypeVisibilityConverter<TType> : MvxBaseVisibilityValueConverter<TType>
    {
    }
}
