/*
 * Turns binding source steps into localized text: the first step's value is a resource key looked
 * up through the registered IMvxTextProvider, falling back to the key itself, and any later step
 * values fill its format placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using MvvmCross.Binding.Bindings.SourceSteps;
using MvvmCross.Binding.Combiners;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Combiners
{
    public sealed class LocalizationValueCombiner : MvxValueCombiner
    {
        public override bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
        {
            value = string.Empty;

            var subSourceValues = steps.Select(step => step.GetValue()).ToArray();

            // An empty step list or a non-string first value yields an empty string, still
            // reported as success.
            if (subSourceValues.Length == 0 || !(subSourceValues[0] is string key))
            {
                return true;
            }

            string localizedText = Mvx.IoCProvider.TryResolve<IMvxTextProvider>(out var textprovider)
                ? textprovider.GetText(string.Empty, string.Empty, key)
                : null;

            if (string.IsNullOrEmpty(localizedText))
            {
                localizedText = key;
            }

            // Text "Due {0}" with a second step value of 5 becomes "Due 5"; with only the key step
            // the text is used unformatted.
            value = subSourceValues.Length > 1
                ? string.Format(localizedText, subSourceValues.Skip(1).ToArray())
                : localizedText;

            return true;
        }
    }
}
