/*
 * Row cell showing the row's DCLAInfoText in a padded label that fills the content view with no
 * margins. No font is set when the label is made, so the font comes only from the bound Style, and
 * the same Style also decides whether the cell is hidden.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListDisclaimerCell : ProcessListBaseCell
    {
        private PaddedLabel _DCLADisclaimerLabel;

        protected sealed override void CreateView()
        {
            _DCLADisclaimerLabel = new PaddedLabel()
            {
                AccessibilityIdentifier = ResourceAccessibilites.IdProcessListDisclaimerCell,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            ContentView.AddSubview(_DCLADisclaimerLabel);
        }

        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                _DCLADisclaimerLabel.AtTopOf(ContentView),
                _DCLADisclaimerLabel.AtLeftOf(ContentView),
                _DCLADisclaimerLabel.AtRightOf(ContentView),
                _DCLADisclaimerLabel.AtBottomOf(ContentView)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListDisclaimerCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(_DCLADisclaimerLabel).For(ht => ht.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(_DCLADisclaimerLabel).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                // Apply installs every binding described above; a binding added after this call
                // would need another Apply.
                set.Apply();
            });
        }
    }
}
