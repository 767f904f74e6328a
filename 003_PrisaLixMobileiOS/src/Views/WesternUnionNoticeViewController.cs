/*
 * Builds a modal notice screen as a vertically scrolling stack: a header, fee, drafted-payment and
 * two continue messages, a hide-next-time checkbox and a continue button, with empty spacer views
 * between groups. A container inside the scroll view matches the scroll view's width, so content
 * scrolls only vertically, and the stack fills that container. Each message's text, visibility and
 * line-break mode come from WesternUnionNoticeViewModel through bindings, with most text passing
 * through the BlankStringEnglish converter. The continue button runs ContinueCommand.
 */
using MvvmCross.ViewModels;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Binding;
using Cirrious.FluentLayouts.Touch;
using System.Drawing;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.iOS.Themes;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class WesternUnionNoticeViewController : ModalNavigationViewController<WesternUnionNoticeViewModel>
    {
        UILabel paymentProcessedHeader;
        UILabel feePaymentMessage;
        UILabel paymentDraftedMessage;
        UILabel clickContinueMessageForDebitPayment;
        UILabel clickContinueMessageForManageDebitCards;
        CheckboxView hideNotice;
        PaddedButton continueButton;

        // scroll
        private UIScrollView _scrollView;
        private UIView _stackViewContainer;
        private UIStackView _stackView;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateView()
        {
            _scrollView = new UIScrollView();
            _stackViewContainer = new UIView();

            // EqualSpacing makes every gap between arranged views the same size. The side margins
            // are ElementPadding, with none on the top or bottom.
            _stackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.EqualSpacing,
                LayoutMarginsRelativeArrangement = true,
                LayoutMargins = new UIEdgeInsets(0, UIConstants.ElementPadding, 0, UIConstants.ElementPadding)
            };

            // The hierarchy is View, then the scroll view, then the container, then the stack; the
            // constraints that relate these views to each other depend on this nesting.
            View.Add(_scrollView);
            _scrollView.Add(_stackViewContainer);
            _stackViewContainer.Add(_stackView);

            paymentProcessedHeader = new UILabel
            {
                AccessibilityIdentifier = "PaymentProcessedNoticeHeader",
                Text = Strings.PaymentProcessedNoticeHeader,
                TextColor = UIColor.GMCharcoalGray,
                Font = Fonts.Subheading,
                TextAlignment = UITextAlignment.Center,
                Lines = 0,
            };

            feePaymentMessage = new UILabel
            {
                AccessibilityIdentifier = "FeePaymentContent",
                TextColor = UIColor.GMCharcoalGray,
                Font = Fonts.Normal,
                Lines = 0,
            };
            // This label has the lowest vertical compression resistance, so when vertical space
            // runs short it is the first view squeezed below its text's height.
            feePaymentMessage.SetContentCompressionResistancePriority((float)UILayoutPriority.FittingSizeLevel, UILayoutConstraintAxis.Vertical);

            paymentDraftedMessage = new UILabel
            {
                AccessibilityIdentifier = "PaymentDraftedContent",
                TextColor = UIColor.GMCharcoalGray,
                Font = Fonts.Normal,
                Lines = 0,
            };

            clickContinueMessageForDebitPayment = new UILabel
            {
                AccessibilityIdentifier = "DebitPaymentContent",
                TextColor = UIColor.GMCharcoalGray,
                Font = Fonts.Normal,
                Lines = 0,
            };

            clickContinueMessageForManageDebitCards = new UILabel
            {
                AccessibilityIdentifier = "ManageDebitCardsContent",
                TextColor = UIColor.GMCharcoalGray,
                Font = Fonts.Normal,
                Lines = 0,
            };

            hideNotice = new CheckboxView
            {
                AccessibilityIdentifier = "WesternUnionNoticeCheckbox"
            };

            continueButton = new PaddedButton(PrimaryButtonStyle.Instance, Strings.WUNoticeActionButton);
            continueButton.Button.AccessibilityIdentifier = "PaymentSubmittedNoticeFinish";

            // The empty UIViews act as spacers, spread out by EqualSpacing. The continue button
            // closes the notice.
            _stackView.AddArrangedSubviews(
                (new PaddedLabel(paymentProcessedHeader, UIConstants.PaddingDouble, Border.None)),
                new UIView(),
                (new PaddedLabel(feePaymentMessage, UIConstants.PaddingDouble, Border.None)),
                new UIView(),
                new PaddedLabel(paymentDraftedMessage, UIConstants.PaddingDouble, Border.None),
                new UIView(),
                (new PaddedLabel(clickContinueMessageForDebitPayment, UIConstants.PaddingDouble, Border.None)),
                (new PaddedLabel(clickContinueMessageForManageDebitCards, UIConstants.PaddingDouble, Border.None)),
                new UIView(),
                hideNotice,
                new UIView(),
                continueButton);
            
            Title = Strings.WUNoticeHeaderText;
        }

        protected sealed override void CreateConstraints()
        {
            // The scroll view is pinned at TopAppBuildNumberOffset from View's top-left and
            // top-right, and to View's bottom with no offset.
            _scrollView.AtLeftTopOf(View, UIConstants.TopAppBuildNumberOffset).AtBottomOf(View).AtRightTopOf(View, UIConstants.TopAppBuildNumberOffset);

            // The container starts TopAppBuildNumberOffset below the scroll view's top. Its width
            // equals the scroll view's width, which stops horizontal scrolling.
            _stackViewContainer.AtTopOf(_scrollView, UIConstants.TopAppBuildNumberOffset).AtLeftOf(_scrollView)
                .AtBottomOf(_scrollView).AtRightOf(_scrollView).Width().EqualTo().WidthOf(_scrollView);

            // The stack fills the container on all four edges, so its content sets the container's
            // height and the scrollable height.
            _stackView.AtTopOf(_stackViewContainer).AtBottomOf(_stackViewContainer).AtLeftOf(_stackViewContainer).AtRightOf(_stackViewContainer);
        }

        protected sealed override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<WesternUnionNoticeViewController, WesternUnionNoticeViewModel>();
            // The header text passes through the converter that VersionCatalog returns for
            // "BlankStringEnglish".
            bindingSet.Bind(paymentProcessedHeader).To(vm => vm.Completion.Header).WithConversion(VersionCatalog.GetConverter("BlankStringEnglish"));
            bindingSet.Bind(feePaymentMessage).For(v => v.BindVisible()).To(vm => vm.IsDebitFeeVisible);
            bindingSet.Bind(feePaymentMessage).To(vm => vm.Completion.HeaderMessage).WithConversion(VersionCatalog.GetConverter("BlankStringEnglish"));
            // The line-break mode of each message follows ExceedsSinglelineCharacterCount through
            // the MultipleLineBreakMode converter. The same flag drives all four message labels,
            // but not the header.
            bindingSet.Bind(feePaymentMessage).For(v => v.LineBreakMode).To(vm => vm.ExceedsSinglelineCharacterCount).WithConversion("MultipleLineBreakMode");
            // The drafted-payment message is shown only when Completion.ShowPayment is true; the
            // checkbox label below follows the same flag.
            bindingSet.Bind(paymentDraftedMessage).For(v => v.BindVisible()).To(vm => vm.Completion.ShowPayment);
            bindingSet.Bind(paymentDraftedMessage).To(vm => vm.Completion.PaymentMessage).WithConversion(VersionCatalog.GetConverter("BlankStringEnglish"));
            bindingSet.Bind(paymentDraftedMessage).For(v => v.LineBreakMode).To(vm => vm.ExceedsSinglelineCharacterCount).WithConversion("MultipleLineBreakMode");
            bindingSet.Bind(clickContinueMessageForDebitPayment).For(v => v.BindVisible()).To(vm => vm.IsForDebitPayment);
            bindingSet.Bind(clickContinueMessageForDebitPayment).To(vm => vm.Completion.ContinueMessage).WithConversion(VersionCatalog.GetConverter("BlankStringEnglish"));
            bindingSet.Bind(clickContinueMessageForDebitPayment).For(v => v.LineBreakMode).To(vm => vm.ExceedsSinglelineCharacterCount).WithConversion("MultipleLineBreakMode");
            // Both continue labels show the same ContinueMessage. Which of them appears depends on
            // IsForDebitPayment and IsForManageDebitCards respectively.
            bindingSet.Bind(clickContinueMessageForManageDebitCards).For(v => v.BindVisible()).To(vm => vm.IsForManageDebitCards);
            bindingSet.Bind(clickContinueMessageForManageDebitCards).To(vm => vm.Completion.ContinueMessage).WithConversion(VersionCatalog.GetConverter("BlankStringEnglish"));
            bindingSet.Bind(clickContinueMessageForManageDebitCards).For(v => v.LineBreakMode).To(vm => vm.ExceedsSinglelineCharacterCount).WithConversion("MultipleLineBreakMode");
            // A checked box means the notice is hidden next time.
            bindingSet.Bind(hideNotice).For(v => v.Checked).To(vm => vm.HideNoticeNextTime.Value);
            // Only the checkbox's label is hidden by ShowPayment; the checkbox itself stays in the
            // stack.
            bindingSet.Bind(hideNotice.Label).For(v => v.BindVisible()).To(vm => vm.Completion.ShowPayment);
            // The label's default text binding takes DontShowMessage.
            bindingSet.Bind(hideNotice.Label).To(vm => vm.DontShowMessage);
            bindingSet.Bind(continueButton.InnerButton).To(vm => vm.ContinueCommand);

            bindingSet.Apply();
        }
    }
}
