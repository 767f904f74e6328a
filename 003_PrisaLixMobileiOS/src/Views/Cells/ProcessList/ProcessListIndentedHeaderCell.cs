/*
 * Row cell showing the row's DCLAInfoText in a padded text view built with left: 16 and a dark
 * blue medium starting font. It is inset 1 point on the left and 4 on the right of the content
 * view, and its font and hiding follow the row's Style.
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
    public sealed class ProcessListIndentedHeaderCell : ProcessListBaseCell
    {
        /// <summary>
        /// The constraints and bindings are made against the instance created in CreateView.
        /// </summary>
        public PaddedTextView Info { get; set; }

        protected sealed override void CreateView()
        {
            Info = new PaddedTextView(left: 16)
            {
                AccessibilityIdentifier = GetType().Name + "-Info",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BodyFontMedium
            };

            ContentView.AddSubview(Info);
        }

        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                Info.AtTopOf(ContentView),
                Info.AtLeftOf(ContentView, 1),
                Info.AtRightOf(ContentView, 4),
                Info.AtBottomOf(ContentView)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListIndentedHeaderCell, Models.Wrappers.ProcessListWrapper>();
                // Text is bound with no converter, unlike the sibling cells that pass DCLAInfoText
                // through NullToBoolConverter.
                set.Bind(Info).For(hc => hc.Text).To(hc => hc.DCLAInfoText);
                set.Bind(Info).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
