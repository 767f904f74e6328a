/*
 * Row cell that shows the row's DCLAInfoText twice: as red bold header text at the top, and again
 * in a white background label below it, inset 5 points from the left. Only the header's font
 * follows the row's Style; the Style also decides whether the cell is hidden.
 */
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using PrisaLix.Mobile.iOS.Themes.Resources;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListSectionHeaderCell : ProcessListBaseCell
    {
        private PaddedTextView _headerText;
        private WhiteBackgroundLabel _borderedView;

        protected sealed override void CreateView()
        {
            _headerText = new PaddedTextView()
            {
                AccessibilityIdentifier = GetType().Name + "-HeaderText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.Red,
                Font = AnnotatedStyles.BoldBodyFontRegular,
            };

            _borderedView = new WhiteBackgroundLabel()
            {
                AccessibilityIdentifier = GetType().Name + "-Border",
                TranslatesAutoresizingMaskIntoConstraints = false,
                Font = AnnotatedStyles.BodyFontRegular(),
            };

            // In Xamarin, UIView.Add adds the view as a subview, the same as AddSubview.
            ContentView.Add(_headerText);
            ContentView.Add(_borderedView);
        }

        protected sealed override void CreateConstraints()
        {
            // The header's bottom-to-content pin (900) and the label's (999) cannot both hold
            // while the label sits below the header with a nonzero height. Auto Layout keeps the
            // stronger 999 pin and lets the 900 one yield, so the header ends where the label
            // begins. Both are below required (1000).
            ContentView.AddConstraints(new[]
            {
                _headerText.AtTopOf(ContentView),
                _headerText.AtLeftOf(ContentView),
                _headerText.AtRightOf(ContentView),
                _headerText.AtBottomOf(ContentView).SetPriority(900),
                _borderedView.Below(_headerText),
                _borderedView.AtLeftOf(ContentView, 5),
                _borderedView.AtRightOf(ContentView),
                _borderedView.AtBottomOf(ContentView).SetPriority(999)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListSectionHeaderCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(_headerText).For(ht => ht.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                // The label keeps its BodyFontRegular font because only the header's font is
                // bound.
                set.Bind(_borderedView).For(bv => bv.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(_headerText).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
