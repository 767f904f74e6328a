/*
 * Modal success screen shown after text-message enrollment. CreateView fills one white stack, top
 * to bottom, with a green check, a header label, a body label and a continue button, and adds it
 * to the view; CreateConstraints makes the stack as tall as the view and centers it horizontally.
 * CreateBindings pads the button and binds the two texts, the button title and the button's
 * command from the view model.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Logging;
using UIKit;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ConfirmationSmsEnrolledViewController : ModalNavigationViewController<ConfirmationSmsEnrolledViewModel>
    {
        private StackView _mainContentStackView;
        private UIImageView _greenCheckIcon;
        private PaddedLabel _smsSuccessLabel;
        private PaddedLabel _smsSuccessText;
        private PaddedButton _continueToDashboardButton;

        /// <summary>
        /// These base flags switch on a scroll view around the whole screen, tap detection, a dark
        /// status bar and the live chat icon.
        /// </summary>
        protected override bool UseScrollViewForEntireView { get; } = true;
        protected override bool DetectViewTap { get; } = true;
        protected override bool UseDarkStatusBar { get; } = true;
        protected override bool ScreenDisplaysLiveChatIcon { get; } = true;

        protected override void CreateView()
        {
            _mainContentStackView = CreateStackView();
            _mainContentStackView.BackgroundColor = UIColor.White;

            _greenCheckIcon = CreateGreenCheckImage();
            _mainContentStackView.AddArrangedSubview(_greenCheckIcon);

            _smsSuccessLabel = CreatePaddedLabel();
            _mainContentStackView.AddArrangedSubview(_smsSuccessLabel);

            _smsSuccessText = CreatePaddedLabel();
            _mainContentStackView.AddArrangedSubview(_smsSuccessText);

            _continueToDashboardButton = CreateRoundPaddedButton();
            _mainContentStackView.AddArrangedSubview(_continueToDashboardButton);

            View.AddSubview(_mainContentStackView);
        }

        protected override void CreateConstraints()
        {
            View.AddConstraints(
                _mainContentStackView.Height().EqualTo().HeightOf(View),
                _mainContentStackView.WithSameCenterX(View)
            );
        }


        protected override void CreateBindings()
        {
            // Sets 24 points of left and right padding on the button's padding settings before the
            // bindings are built.
            var paddingSettings = _continueToDashboardButton.GetPadding();
            paddingSettings.RightPadding = 24;
            paddingSettings.LeftPadding = 24;

            var set = this.CreateBindingSet<ConfirmationSmsEnrolledViewController, ConfirmationSmsEnrolledViewModel>();

            set.Bind(_smsSuccessLabel).For(x => x.Text).To(vm => vm.SmsEnrollSuccessHeaderTitle);
            set.Bind(_smsSuccessText).For(x => x.Text).To(vm => vm.SmsEnrollSuccessContent);
            set.Bind(_continueToDashboardButton).For(b => b.Title).To(vm => vm.ContinueFinalButtonText);
            // Tapping the button runs GoToDashboardCommand.
            set.Bind(_continueToDashboardButton).For(b => b.ButtonClickCommand).To(vm => vm.GoToDashboardCommand);

            set.Apply();

        }

    }
}
