/*
 * Row cell showing the row's DCLAInfoText in a padded label with a large bold starting font, inset
 * 5 points from the left of the content view. The font is then bound to the row's Style, which
 * also drives hiding.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.iOS.Themes.Resources;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListHeaderCell : ProcessListBaseCell
    {
        /// <summary>
        /// Created in CreateView during base construction and used by the constraint and binding
        /// hooks that follow.
        /// </summary>
        private PaddedLabel Info;
        
        protected sealed override void CreateView()
        {
            Info = new PaddedLabel()
            {
                AccessibilityIdentifier = GetType().Name + "-Info",
                TranslatesAutoresizingMaskIntoConstraints = false,
                Font = AnnotatedStyles.BoldBodyFontLarge,
            };

            ContentView.AddSubview(Info);
        }

        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                Info.AtTopOf(ContentView),
                Info.AtLeftOf(ContentView, 5),
                Info.AtRightOf(ContentView),
                Info.AtBottomOf(ContentView)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListHeaderCell, Models.Wrappers.ProcessListWrapper>();
                // Unlike most sibling cells, the text is bound with no converter, so the label
                // receives DCLAInfoText as it is.
                set.Bind(Info).For(hc => hc.Text).To(hc => hc.DCLAInfoText);
                set.Bind(Info).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
