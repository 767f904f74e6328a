/*
 * Replaces the shared carousel card layout with a past-due variant. A background image sits under
 * a vertical stack with a payments-made block above a payments-pending block, bound to the same
 * card view model. All three layout hooks of DashboardAccountStateCollectionViewCell are
 * overridden and sealed, so PastDueAutosuiteLeaseCollectionViewCell keeps this layout as is. The
 * inherited UpdateConstraints still adds the screen-dependent image height before it calls this
 * CreateConstraints.
 */
using FFImageLoading.Cross;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Cards;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using PrisaLix.Mobile.iOS.Sources;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Plugin.Color.Platforms.Ios;
using MvvmCross.Converters;
using UIKit;
using PrisaLix.Mobile.Core.Converters;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    public partial class PastDueCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        /// <summary>
        /// Only the inherited members this layout shows are assigned here. Name, Identifier,
        /// LastPaymentStatus, PastDueAmount and DueImageView are not created, and CreateBindings
        /// below does not touch them.
        /// </summary>
        protected sealed override void CreateView()
        {
            // Unlike the shared layout, this block gets no tinted background.
            PaymentsPendingView = new UIView();
            StackView = new ForceTouchUIStackView { Axis = UILayoutConstraintAxis.Vertical, Spacing = 15f, Distribution = UIStackViewDistribution.EqualSpacing };
            var paymentsMadeView = new UIView();
            BackgroundImage = new FFCachedImageView();
            TextPaymentsMade = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Left,
                TextColor = Colors.Input.PlaceholderText,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoMedium, 15);
            TextPaymentsMadeNumber = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Left,
                TextColor = Colors.Gold,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoLight, 15);
            TextPaymentsPendingDescription = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Left,
                TextColor = Colors.Black,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoMedium, 15);
            // The header text is a fixed Strings value, not a binding, and it is hidden along with
            // the rest of PaymentsPendingView.
            var textPaymentMethodPendingHeader = new MvxLabel
            {
                Lines = 0,
                Text = Strings.DashboardPastDueSubHeader,
                TextAlignment = UITextAlignment.Left,
                TextColor = Colors.Gold,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoLight, 15);
            TextPaymentsPending = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Left,
                TextColor = Colors.Input.PlaceholderText,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoMedium, 15);

            // Two arranged blocks: payments made above payments pending.
            ContentView.AddSubviews(BackgroundImage, StackView);
            StackView.AddArrangedSubview(paymentsMadeView);
            StackView.AddArrangedSubview(PaymentsPendingView);
            paymentsMadeView.AddSubviews(TextPaymentsMade, TextPaymentsMadeNumber);
            PaymentsPendingView.AddSubviews(textPaymentMethodPendingHeader, TextPaymentsPendingDescription, TextPaymentsPending);

            // Autoresizing-mask constraints are switched off for the direct subviews of each
            // container so the fluent constraints apply.
            ContentView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            paymentsMadeView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            PaymentsPendingView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();

            // The title and number labels are 10 points apart and the number closes the block, so
            // the block is both label heights plus 10.
            paymentsMadeView.AddConstraints(
                TextPaymentsMade.AtTopOf(paymentsMadeView),
                TextPaymentsMade.AtLeftOf(paymentsMadeView),
                TextPaymentsMade.AtRightOf(paymentsMadeView),
                TextPaymentsMadeNumber.Below(TextPaymentsMade, 10f),
                TextPaymentsMadeNumber.WithSameLeft(TextPaymentsMade),
                TextPaymentsMadeNumber.WithSameRight(TextPaymentsMade),
                TextPaymentsMadeNumber.AtBottomOf(paymentsMadeView));

            // Header, description and amount are stacked with 10-point gaps, and the amount is
            // pinned to the bottom so the block wraps all three.
            PaymentsPendingView.AddConstraints(
                textPaymentMethodPendingHeader.AtTopOf(PaymentsPendingView),
                textPaymentMethodPendingHeader.AtLeftOf(PaymentsPendingView),
                textPaymentMethodPendingHeader.AtRightOf(PaymentsPendingView),
                TextPaymentsPendingDescription.Below(textPaymentMethodPendingHeader, 10f),
                TextPaymentsPendingDescription.WithSameLeft(textPaymentMethodPendingHeader),
                TextPaymentsPendingDescription.WithSameRight(textPaymentMethodPendingHeader),
                TextPaymentsPending.Below(TextPaymentsPendingDescription, 10f),
                TextPaymentsPending.WithSameLeft(TextPaymentsPendingDescription),
                TextPaymentsPending.WithSameRight(TextPaymentsPendingDescription),
                TextPaymentsPending.AtBottomOf(PaymentsPendingView));
        }

        /// <summary>
        /// The stack starts 150 points below the image's top, which is the content top because the
        /// image is pinned there. That is 100 points lower than the 50 points of the shared layout.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            ContentView.AddConstraints(
                BackgroundImage.AtTopOf(ContentView),
                BackgroundImage.AtLeftOf(ContentView),
                BackgroundImage.AtRightOf(ContentView),
                StackView.WithSameTop(BackgroundImage).Plus(150f),
                StackView.AtLeftOf(ContentView),
                StackView.AtRightOf(ContentView));
        }

        /// <summary>
        /// Binds only the views this layout creates, to the same view model type as the shared
        /// cell; DelayBind waits until a data context is set.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var bindingSet = this.CreateBindingSet<PastDueCollectionViewCell, DashboardCarouselCardViewModel>();
                // ReSharper disable once PossibleNullReferenceException
                bindingSet.Bind(BackgroundImage).For(image => image.ImagePath).To(itemModel => itemModel.VehicleInformation.Picture);
                bindingSet.Bind(BackgroundImage).For(image => image.ErrorPath).To(itemModel => itemModel.BackgroundImageFallback);
                bindingSet.Bind(TextPaymentsMade).To(itemModel => itemModel.PaymentsTitleLabel);
                bindingSet.Bind(TextPaymentsMadeNumber).To(itemModel => itemModel.TotalPayments);
                bindingSet.Bind(TextPaymentsPending).To(itemModel => itemModel.RemainingBalance);
                bindingSet.Bind(TextPaymentsPendingDescription).To(itemModel => itemModel.RemainingBalanceLabel);
                // When this binding hides PaymentsPendingView, the stack leaves it out of the
                // layout and only the payments-made block remains.
                bindingSet.Bind(PaymentsPendingView).For(hidden => hidden.Hidden).To(itemModel => itemModel.CanMakePayment)
                    .WithConversion(new InvertedBoolToVisiblityValueConverter());
                bindingSet.Apply();
            });
        }

        static PastDueCollectionViewCell()
        {
        }
    }
}
