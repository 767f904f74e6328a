/*
 * Row cell showing the row's DCLAInfoText as dark blue bold header text, inset 8 points from the
 * left of the content view. Its font and the cell's hidden state both follow the row's Style.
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
    public sealed class ProcessListSubSectionHeaderCell : ProcessListBaseCell
    {
        private PaddedTextView _headerText;

        protected sealed override void CreateView()
        {
            // The font set here is only the starting value; the Font binding below replaces it
            // from Style.
            _headerText = new PaddedTextView()
            {
                AccessibilityIdentifier = GetType().Name + "-HeaderText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BoldBodyFontRegular
            };

            ContentView.Add(_headerText);
        }

        protected sealed override void CreateConstraints()
        {
            // The left and right pins are required, the bottom is required (1000) and the top is
            // just below it (999), so under conflict the text keeps to the bottom edge and the top
            // gives way.
            ContentView.AddConstraints(new[]
            {
                _headerText.AtLeftOf(ContentView, 8),
                _headerText.AtRightOf(ContentView),
                _headerText.AtBottomOf(ContentView).SetPriority(1000),
                _headerText.AtTopOf(ContentView).SetPriority(999)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListSubSectionHeaderCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(_headerText).For(ht => ht.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(_headerText).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
