/*
 * Row cell showing a step number label at the left and the row's DCLAInfoText to its right. The
 * fonts of both views, the number's text and the info text come from the bound ProcessListWrapper,
 * and its Style also decides whether the cell is hidden.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListStepCell : ProcessListBaseCell
    {
        public UILabel StepNum { get; private set; }
        public PaddedTextView InfoText { get; private set; }

        protected sealed override void CreateView()
        {
            StepNum = new UILabel()
            {
                AccessibilityIdentifier = GetType().Name + "-StepNum",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BodyFontRegular()
            };

            InfoText = new PaddedTextView(0, 18, 0, 18)
            {
                AccessibilityIdentifier = GetType().Name + "-InfoText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BulletFontMedium
            };

            ContentView.AddSubview(StepNum);
            ContentView.AddSubview(InfoText);
        }

        /// <summary>
        /// The text view's top pin is at 999 and its bottom at 1000, so if the two conflict the top
        /// yields and the text stays on the bottom edge; its left edge is the number label's right
        /// edge.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            // The number label's pins are all required: 6 points below the top, 13 above the
            // bottom and 4 from the left. A 20-point-tall number therefore needs a content height
            // of at least 6 + 20 + 13 = 39 points.
            ContentView.AddConstraints(new[]
            {
                StepNum.AtBottomOf(ContentView, 13),
                StepNum.AtLeftOf(ContentView, 4),
                StepNum.AtTopOf(ContentView, 6),

                InfoText.AtTopOf(ContentView).SetPriority(999),
                InfoText.ToRightOf(StepNum),
                InfoText.AtRightOf(ContentView),
                InfoText.AtBottomOf(ContentView).SetPriority(1000)
            });
        }
        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListStepCell, Models.Wrappers.ProcessListWrapper>();
                set.Bind(StepNum).For(h => h.Font).To(hc => hc.Style);
                set.Bind(StepNum).For(hc => hc.Text).To(hc => hc.StepNumber);
                set.Bind(InfoText).For(hc => hc.Text).To(hc => hc.DCLAInfoText).WithConversion(new NullToBoolConverter(), true);
                set.Bind(InfoText).For(iv => iv.Font).To(iv => iv.Style);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
