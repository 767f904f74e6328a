/*
 * Shows a full-screen modal recall notice: a title, two lines of text between dividers, and two
 * buttons. CreateView builds each part and adds it directly. CreateConstraints chains the parts
 * from top to bottom with fixed gaps. CreateBindings sets the first bullet, the button titles and
 * the two commands. The status and navigation bars are hidden once the view has loaded.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class RecallInformationViewController : ModalNavigationViewController<RecallInformationViewModel>
    {
        private PaddedLabel _recallInformationTitle;
        private StackView _recallInformationStack;
        private PaddedTextView _recallBullet1;
        private PaddedTextView _recallBullet2;
        private UIView _recallInformationDivider;
        private UIView _buttonDivider;
        private PaddedButton _recallSiteButton;
        private PaddedButton _exitButton;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        public override sealed void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Called after the base setup, so the modal shows without bars.
            this.HideStatusAndNavigationBarsForFullScreenModal();
        }

        protected override sealed void CreateView()
        {
            _recallInformationTitle = new PaddedLabel
            {
                Style = Style.Header1,
                Text = "Full or Partial Recall Notice",
            };

            CreateRecallInformationStack();

            // One-point light-gray rule above the buttons.
            _buttonDivider = new UIView();
            _buttonDivider.BackgroundColor = UIColor.FromRGB(237, 238, 237);
            _buttonDivider.SetHeight(1);

            // The Tag holds this button's option from
            // RecallInformationViewModel.RecallInformationOption as an int; the taps themselves
            // run the bound commands.
            _recallSiteButton = new PaddedButton
            {
                Style = Style.Button,
                Text = "Check Recall Status",
                Tag = ((int)RecallInformationViewModel.RecallInformationOption.RecallSite)
            };

            _exitButton = new PaddedButton
            {
                Style = Style.ButtonLight,
                Text = "OK",
                Tag = ((int)RecallInformationViewModel.RecallInformationOption.Exit)
            };

            // The five views are added in the order CreateConstraints chains them.
            Add(_recallInformationTitle);
            Add(_recallInformationStack);
            Add(_buttonDivider);
            Add(_recallSiteButton);
            Add(_exitButton);
        }

        /// <summary>
        /// A divider at the top, then the bound first bullet and the fixed second line, inside
        /// 32-point side margins and 8 below.
        /// </summary>
        private void CreateRecallInformationStack()
        {
            _recallInformationDivider = new UIView();
            _recallInformationDivider.BackgroundColor = UIColor.FromRGB(237, 238, 237);
            _recallInformationDivider.SetHeight(1);

            _recallBullet1 = new PaddedTextView
            {
                Style = Style.BodyText
            };

            _recallBullet2 = new PaddedTextView
            {
                Style = Style.BodyText,
                Text = "Our records show that your vehicle has been recalled."
            };

            _recallInformationStack = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(0, 32, 8, 32),
                Views = new UIView[]
                {
                    _recallInformationDivider,
                    _recallBullet1,
                    _recallBullet2
                }
            };
        }

        protected override sealed void CreateConstraints()
        {
            // Layout chain: the title sits 96 points from the top with 24-point side insets. The
            // stack is 24 below the title at full width, and the button divider is 24 below the
            // stack. The recall button is 24 below the divider, and the exit button is 8 below the
            // recall button.
            _recallInformationTitle.NotAttachedToEdges();
            _recallInformationTitle.AtTopOfSuperview(96);
            _recallInformationTitle.AtLeftOfSuperview(24);
            _recallInformationTitle.AtRightOfSuperview(24);

            _recallInformationStack.NotAttachedToEdges();
            _recallInformationStack.Below(_recallInformationTitle,24);
            _recallInformationStack.AtLeftOfSuperview();
            _recallInformationStack.AtRightOfSuperview();
         
            _buttonDivider.NotAttachedToEdges();
            _buttonDivider.Below(_recallInformationStack, 24);
            _buttonDivider.AtLeftOfSuperview();
            _buttonDivider.AtRightOfSuperview();

            _recallSiteButton.NotAttachedToEdges();
            _recallSiteButton.Below(_buttonDivider, 24);
            _recallSiteButton.AtLeftOfSuperview(24);
            _recallSiteButton.AtRightOfSuperview(24);

            _exitButton.NotAttachedToEdges();
            _exitButton.Below(_recallSiteButton, 8);
            _exitButton.AtLeftOfSuperview(24);
            _exitButton.AtRightOfSuperview(24);
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<RecallInformationViewController, RecallInformationViewModel>();
            bindings.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);

            // Only the first bullet is bound; the second keeps its literal text.
            bindings.Bind(_recallBullet1).For(v => v.Text).To(vm => vm.RecallInformationBullet1);

            bindings.Bind(_recallSiteButton).For("Title").To(vm => vm.RecallButtonText);

            bindings.Bind(_exitButton).For("Title").To(vm => vm.ExitButtonText);

            // The recall button runs ShowRecallsInWebViewCommand, and the OK button runs
            // ExitRecallInformationCommand.
            bindings.Bind(_recallSiteButton).To(vm => vm.ShowRecallsInWebViewCommand);
            bindings.Bind(_exitButton).To(vm => vm.ExitRecallInformationCommand);

            bindings.Apply();
        }
    }
}
