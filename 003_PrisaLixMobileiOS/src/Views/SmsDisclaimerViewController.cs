using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Modal showing the text-message disclaimer with a title, a collection-day heading and
    /// annotated body text.
    /// </summary>
    public sealed class SmsDisclaimerViewController : CancelConfirmModalViewController<SmsDisclaimerViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle = new AnnotatedTextStyles();

        /// <summary>
        /// Views and constraints are built here as well as the bindings, so this override sets up
        /// the whole modal.
        /// </summary>
        protected override sealed void CreateBindings()
        {
            var collectionTitleLabel = new PaddedLabel(Style.SheetTitle, new Padding.Builder()
                .SetTop((float)SpacingType.Standard)
                .Build())
            {
            };
            ContentView.AddSubview(collectionTitleLabel);

            var sheetBody = new PaddedTextView(Style.SheetTextView, new Padding.Builder()
                .SetTop(Layout.STANDARD_PADDING / 2)
                .SetBottom(Layout.STANDARD_PADDING / 2)
                .SetRight(Layout.LARGE_PADDING)
                .SetLeft(Layout.LARGE_PADDING)
                .Build())
            {
            };
            var layer = new CAGradientLayer();
            // The gradient frame uses the view size at this moment and is not updated on later
            // layout changes.
            layer.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
            layer.Colors = new CGColor[] { Theme.Current.Style(Style.Base).BackgroundColor.CGColor, Theme.Current.Style(Style.Secondary).BackgroundColor.CGColor, Theme.Current.Style(Style.Base).BackgroundColor.CGColor };
            // Inserted at index 1 so it sits above the first existing sublayer and below the rest.
            ContentView.Layer.InsertSublayer(layer, 1);

            ContentView.AddSubview(sheetBody);

            ContentView.AddConstraints(
                collectionTitleLabel.AtTopOf(ContentView),
                collectionTitleLabel.WithRelativeHeight(ContentView, 0.2f),
                collectionTitleLabel.AtLeftOf(ContentView),
                collectionTitleLabel.AtRightOf(ContentView),

                sheetBody.WithRelativeHeight(ContentView, 0.7f),
                sheetBody.AtLeftOf(ContentView),
                sheetBody.AtRightOf(ContentView),
                sheetBody.AtBottomOf(ContentView)
            );
            var set = this.CreateBindingSet<SmsDisclaimerViewController, SmsDisclaimerViewModel>();

            set.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.TitleLabelText);
            set.Bind(collectionTitleLabel).For(v => v.Text).To(vm => vm.CollectionDayTitle);
            set.Bind(sheetBody).For(v => v.NSAttributedText).To(vm => vm.ContentBodyText).WithConversion("AnnotatedTextValueToStringConverter");
            set.Bind(this).For(v => v.StyleId).To(vm => vm.ModalStyle);
            set.Bind(DoneButton).For(v => v.Title).To(vm => vm.CloseButtonText);
            set.Apply();
        }
    }
}
