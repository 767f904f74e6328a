/*
 * Bullet cell whose text view is built with left: 16f and whose bindings leave the font alone.
 * Text and hiding come from the row wrapper, but the font stays as set in CreateView.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList.BulletCells
{
    public sealed class ProcessListGreyInsetBulletCell : ProcessListGreyBulletCell
    {
        protected sealed override void CreateView()
        {
            // This must be assigned before the inherited sealed CreateConstraints runs, because
            // that method pins InfoText to all four edges and would fail on a null view.
            InfoText = new PaddedTextView(left: 16f)
            {
                AccessibilityIdentifier = GetType().Name + "-InfoText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BulletFontMedium
            };

            ContentView.AddSubview(InfoText);
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                // Unlike the base bullet cell, no Style-to-Font binding is made, so the
                // BulletFontMedium set above is kept.
                var set = this.CreateBindingSet<ProcessListGreyInsetBulletCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(InfoText).For(hc => hc.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
