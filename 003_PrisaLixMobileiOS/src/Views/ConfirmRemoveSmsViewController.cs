/*
 * Shows the confirmation after text-message verification is removed. CreateView runs three steps
 * in a fixed order: DrawSuccessContent builds a white bordered box holding a check image above a
 * label, AddToMainContent puts that box and a text view into the main stack, and DrawCloseButton
 * appends the close button to that stack, so each step needs the fields set by the one before.
 * CreateConstraints sets the title and sizes the box contents and the stack; CreateBindings sets
 * button padding and binds the texts and the close command.
 */
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using PrisaLix.Mobile.Core;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ConfirmRemoveSmsViewController : PushedNavigationViewController<ConfirmRemoveSmsViewModel>
    {
        private UIStackView _TopSuccessContainerStack;
        private BorderedView _SuccessBorderedContainer;
        private PaddedLabel _TextVerificationRemovedLabel;
        private UIImageView _ConfirmationCheckImage;
        private StackView _MainContentStack;
        private PaddedTextView _FutureMfaFactorLabel;
        private PaddedButton _CloseButton;

        protected override bool UseScrollViewForEntireView { get; } = true;
        protected override bool DetectViewTap { get; } = true;
        protected override bool ScreenDisplaysLiveChatIcon { get; } = true;

        protected override void CreateView()
        {
            DrawSuccessContent();
            AddToMainContent();
            DrawCloseButton();
        }

        private void DrawSuccessContent()
        {
            _SuccessBorderedContainer = Create<BorderedView>();
            _SuccessBorderedContainer.BackgroundColor = UIColor.White;

            // The constant is only the starting text; the binding in CreateBindings replaces it
            // with VerificationRemovedHeaderText.
            _TextVerificationRemovedLabel = CreatePaddedLabel(StringConstants.ConfirmationTextVerificationHasBeenRemoved);

            _ConfirmationCheckImage = CreateGreenCheckImage();

            _TopSuccessContainerStack = new UIStackView(new UIView[] { _ConfirmationCheckImage, _TextVerificationRemovedLabel})
            {
                // FillEqually gives the image and the label the same height, and turning off
                // autoresizing-mask translation lets the fluent constraints position the stack.
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.FillEqually,
                BackgroundColor = UIColor.White,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _SuccessBorderedContainer.AddSubview(_TopSuccessContainerStack);
        }

        private void AddToMainContent()
        {
            _MainContentStack = CreateStackView();

            _FutureMfaFactorLabel = CreatePaddedTextView();
            
            _MainContentStack.AddArrangedSubview(_SuccessBorderedContainer);
            _MainContentStack.AddArrangedSubview(_FutureMfaFactorLabel);

            View.AddSubview(_MainContentStack);
        }


        private void DrawCloseButton()
        {
            _CloseButton = CreateRoundPaddedButton(StringConstants.CloseButtonText);
            _MainContentStack.AddArrangedSubview(_CloseButton);
        }

        protected override void CreateConstraints()
        {
            Title = StringConstants.ConfirmationConfirmation;

            // The top inset is 21% of the box's frame height at the moment this runs: a 200-point
            // box gives 42 points, and a box not yet laid out (height 0) gives 0. The stack is
            // centered and 90% of the box's width.
            _SuccessBorderedContainer.AddConstraints(_TopSuccessContainerStack.AtTopOf(_SuccessBorderedContainer, _SuccessBorderedContainer.Frame.Height * .21f),
                _TopSuccessContainerStack.WithSameCenterX(_SuccessBorderedContainer),
                _TopSuccessContainerStack.WithSameWidth(_SuccessBorderedContainer).Times(0.9f));

            // The main stack is 40% of the view's height, 320 points on an 800-point view, and
            // inset 25 points from each side.
            View.AddConstraints(_MainContentStack.Height().EqualTo().HeightOf(View).Times(0.40f),
                _MainContentStack.WithSameLeft(View).Plus(25),
                _MainContentStack.WithSameRight(View).Minus(25));

        }

        protected override void CreateBindings()
        {
            var paddingSettings = _CloseButton.GetPadding();
            // Sets 24 points of left and right padding on the close button's padding settings
            // before the bindings are built.
            paddingSettings.RightPadding = 24;
            paddingSettings.LeftPadding = 24;

            var set = this.CreateBindingSet<ConfirmRemoveSmsViewController, ConfirmRemoveSmsViewModel>();

            set.Bind(_TextVerificationRemovedLabel).To(vm => vm.VerificationRemovedHeaderText);
            set.Bind(_FutureMfaFactorLabel).To(vm => vm.FutureMfaFactorMessage);
            set.Bind(_CloseButton.TitleLabel).For(x => x.Text).To(vm => vm.CloseButtonLabel);
            // Close runs on touch-down and takes the user back past the removal question.
            set.Bind(_CloseButton).For(x => x.ButtonClickCommand).To(vm => vm.CloseAndGoBackCommand);
            set.Apply();
        }


    }
}
