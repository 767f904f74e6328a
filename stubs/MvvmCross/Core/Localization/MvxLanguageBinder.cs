// Stand-in for MvvmCross (not served here): localized text (a text provider from the container,
// language binders keyed by namespace and type, and the "Language" binding converter).
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);

        string GetText(string namespaceKey, string typeKey, string name, params object[] formatArgs);
    }

    public interface IMvxLanguageBinder
    {
        string GetText(string entryKey);

        string GetText(string entryKey, params object[] args);
    }

    public interface IMvxLocalizedTextSourceOwner
    {
        IMvxLanguageBinder LocalizedTextSource { get; }
    }

    public class MvxLanguageBinder : IMvxLanguageBinder
    {
        private readonly string _namespaceName;
        private readonly string _typeName;

        public MvxLanguageBinder(string namespaceName = null, string typeName = null)
        {
            _namespaceName = namespaceName;
            _typeName = typeName;
        }

        /// <summary>The provider's text for the key; the key itself when there is none.</summary>
        public virtual string GetText(string entryKey)
        {
            var text = Mvx.IoCProvider.TryResolve<IMvxTextProvider>(out var provider)
                ? provider.GetText(_namespaceName, _typeName, entryKey)
                : null;
            return string.IsNullOrEmpty(text) ? entryKey : text;
        }

        public virtual string GetText(string entryKey, params object[] args)
            => string.Format(CultureInfo.CurrentCulture, GetText(entryKey), args);
    }

    /// <summary>Binds a language binder (the source) and a key (the parameter) to the text.</summary>
    public class MvxLanguageConverter : MvxValueConverter
    {
        public const string ConverterName = "Language";

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var binder = value as IMvxLanguageBinder;
            var key = parameter as string;
            if (binder == null || key == null)
                return MvxBindingConstant.UnsetValue;
            return binder.GetText(key);
        }
    }
}
