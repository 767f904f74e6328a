/*
 * Row cell showing the row's DCLAInfoText in one padded text view that fills the content view,
 * less four points at each side. Text, font and hiding all follow the bound ProcessListWrapper,
 * and no text colour is set here.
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
    public sealed class ProcessListAddressCell : ProcessListBaseCell
    {
        /// <summary>
        /// Created in CreateView during base construction; the private setter means only this class
        /// can replace it.
        /// </summary>
        public PaddedTextView AddressText { get; private set; }

        protected sealed override void CreateView()
        {
            AddressText = new PaddedTextView(16, 16, 16, 16)
            {
                AccessibilityIdentifier = GetType().Name + "-AddressText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                Font = AnnotatedStyles.BodyFontRegular()
            };

            ContentView.AddSubview(AddressText);
        }

        protected sealed override void CreateConstraints()
        {
            // FluentLayouts turns the margin of 4 into an inset on each side: the left edge sits 4
            // points right of the content view's left edge, and the right edge 4 points left of
            // its right edge.
            ContentView.AddConstraints(new[]
            {
                AddressText.AtTopOf(ContentView),
                AddressText.AtLeftOf(ContentView, 4),
                AddressText.AtBottomOf(ContentView),
                AddressText.AtRightOf(ContentView, 4)
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListAddressCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(AddressText).For(hc => hc.Text).To(gww => gww.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                // The Style value is bound straight to Font with no converter given, while the
                // next line routes the same Style through a converter to Hidden.
                set.Bind(AddressText).For(ht => ht.Font).To(hc => hc.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
