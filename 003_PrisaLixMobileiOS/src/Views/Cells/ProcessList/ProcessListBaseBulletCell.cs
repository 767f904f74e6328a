/*
 * Base for bullet-text rows: one padded text view pinned edge to edge, with its text, font and
 * hidden state bound to a ProcessListWrapper. Subclasses may replace the view in CreateView and
 * may replace the bindings, but the constraints are sealed here.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.Models.Wrappers;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public class ProcessListBaseBulletCell : ProcessListBaseCell
    {
        /// <summary>
        /// The protected setter lets subclass CreateView overrides store their own view here;
        /// whatever is stored when CreateConstraints runs is what gets pinned.
        /// </summary>
        public PaddedTextView InfoText { get; protected set; }

        protected override void CreateView()
        {
            InfoText = new PaddedTextView()
            {
                AccessibilityIdentifier = ResourceAccessibilites.IdProcessListBaseBulletCell,
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BulletFontMedium
            };

            ContentView.AddSubview(InfoText);
        }

        /// <summary>
        /// Sealed, so every bullet subclass gets zero-margin pins on all four sides and must have
        /// InfoText set by then.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                InfoText.AtTopOf(ContentView),
                InfoText.AtLeftOf(ContentView),
                InfoText.AtRightOf(ContentView),
                InfoText.AtBottomOf(ContentView)
            });
        }
        protected override void CreateBindings()
        {
            // DelayBind runs the bindings once the cell's data context is set, rather than at
            // construction time.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListBaseBulletCell, ProcessListWrapper>();
                set.Bind(InfoText).For(hc => hc.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(InfoText).For(iv => iv.Font).To(iv => iv.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
