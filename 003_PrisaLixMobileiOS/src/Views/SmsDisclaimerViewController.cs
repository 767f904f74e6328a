/*
 * Shows the SMS disclaimer in the base cancel/confirm modal, with a heading and an attributed body
 * over a gradient. Its extra views are built inside CreateBindings, after the base bindings, and
 * are then bound to SmsDisclaimerViewModel together with the modal title, style and cancel text.
 */
using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class SmsDisclaimerViewController : CancelConfirmModalViewController<SmsDisclaimerViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle = new AnnotatedTextStyles();

        protected override sealed void CreateBindings()
        {
            // The base binds the confirm and cancel buttons.
            base.CreateBindings();

            // Padded only at the top; it takes the top 20 % of MainStackView.
            var collectionTitleLabel = new PaddedLabel(Style.SheetTitle, new Padding.Builder()
                .SetTop((float)SpacingType.Standard)
                .Build())
            {
            };
            MainStackView.AddSubview(collectionTitleLabel);

            // Half the standard padding above and below and large padding at the sides; the body
            // takes the bottom 70 % of MainStackView.
            var sheetBody = new PaddedTextView(Style.SheetTextView, new Padding.Builder()
                .SetTop(Layout.STANDARD_PADDING / 2)
                .SetBottom(Layout.STANDARD_PADDING / 2)
                .SetRight(Layout.LARGE_PADDING)
                .SetLeft(Layout.LARGE_PADDING)
                .Build())
            {
            };
            // The gradient's frame is set once from View's current size and runs base, secondary,
            // base; it is inserted at sublayer index 1 of MainStackView's layer.
            var layer = new CAGradientLayer();
            layer.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
            layer.Colors = new CGColor[] { Theme.Current.Style(Style.Base).BackgroundColor.CGColor, Theme.Current.Style(Style.Secondary).BackgroundColor.CGColor, Theme.Current.Style(Style.Base).BackgroundColor.CGColor };
            MainStackView.Layer.InsertSublayer(layer, 1);

            MainStackView.AddSubview(sheetBody);

            MainStackView.AddConstraints(
                collectionTitleLabel.AtTopOf(MainStackView),
                collectionTitleLabel.WithRelativeHeight(MainStackView, 0.2f),
                collectionTitleLabel.AtLeftOf(MainStackView),
                collectionTitleLabel.AtRightOf(MainStackView),

                sheetBody.WithRelativeHeight(MainStackView, 0.7f),
                sheetBody.AtLeftOf(MainStackView),
                sheetBody.AtRightOf(MainStackView),
                sheetBody.AtBottomOf(MainStackView)
            );
            // The modal title and the heading both show vm.Title; the body is converted from
            // annotated text; StyleId follows ModalStyle; the cancel button's title is bound
            // through the string-named Title target.
            var set = this.CreateBindingSet<SmsDisclaimerViewController, SmsDisclaimerViewModel>();

            set.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);
            set.Bind(collectionTitleLabel).For(v => v.Text).To(vm => vm.Title);
            set.Bind(sheetBody).For(v => v.AttributedText).To(vm => vm.BodyCopy).WithConversion("AnnotatedTextValueToString");
            set.Bind(this).For(v => v.StyleId).To(vm => vm.ModalStyle);
            set.Bind(CancelButton).For("Title").To(vm => vm.CancelButtonText);
            set.Apply();
        }
    }
}
