/*
 * Drives the onboarding slides. A background image, the current slide's content, a page control
 * and the action buttons sit in one vertical stack that fills the container. The view model holds
 * the current slide, and bindings update the image and slide view from it, while OnLastSlide
 * decides which buttons show. The Next button has no command binding. Instead, a tap recognizer
 * added in ViewWillAppear and removed in ViewWillDisappear calls OnNextTap, which runs the view
 * model's next command.
 */
using System.Drawing;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Base;
using UIKit;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Binding.BindingContext;
using FF = FFImageLoading;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class OnboardingViewController : NoNavigationBarViewController<OnboardingViewModel>, IUICollectionViewDelegate
    {
        private UIStackView _mainStackView;
        private StackView _bottomStackView;
        private UIImageView _backgroundImageView;
        private Cells.OnboardingViewCell _slideView;
        private PageControl _pageControl;
        private PaddedButton _nextButton;
        private PaddedButton _skipToLoginButton;
        private PaddedButton _loginButton;
        private PaddedButton _registerButton;

        /// <summary>
        /// Created once in CreateView, and attached to the Next button only while the screen is
        /// visible.
        /// </summary>
        private UITapGestureRecognizer _nextButtonTapGestureRecognizer;

        public override sealed void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override sealed void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // The recognizer is added on each appearance and removed on each disappearance, so
            // returning to the screen never leaves two recognizers on the button.
            _nextButton.AddGestureRecognizer(_nextButtonTapGestureRecognizer);
        }

        public override sealed void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            _nextButton.RemoveGestureRecognizer(_nextButtonTapGestureRecognizer);
        }

        protected override sealed void CreateView()
        {
            base.CreateView();
            // The bottom area holds, in order, the page dots, login, register, next and skip.
            // Margins are 24 on top and sides and 40 at the bottom.
            _bottomStackView = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(24, 24, 40, 24),
                Views = new UIView[]
                {
                    _pageControl = new PageControl("OnboardingPageControl"){ TranslatesAutoresizingMaskIntoConstraints = false},
                    _loginButton = new PaddedButton
                    {
                        Style = Style.Button,
                        Text = CommonResources.OnboardingLoginText
                    },
                    _registerButton = new PaddedButton
                    {
                        Style = Style.ButtonLight,
                        Text = CommonResources.RegisterMyAccountButtonText
                    },
                    _nextButton = new PaddedButton
                    {
                        Style = Style.ButtonLight,
                        Text = CommonResources.OnboardingNextText
                    },
                    _skipToLoginButton = new PaddedButton
                    {
                        Style = Style.HyperLinkWhite,
                        Text = CommonResources.OnboardingSkipToLoginText
                    }
                }
            };

            // This recognizer is what actually advances the slides, since Next has no bound
            // command.
            _nextButtonTapGestureRecognizer = new UITapGestureRecognizer(OnNextTap);

            // Image, slide and bottom area are stacked with no spacing, using fill alignment and
            // fill distribution.
            _mainStackView = new UIStackView(new UIView[]
                {
                    _backgroundImageView = new UIImageView(ImageProvider.GetImage(ImageResource.OnboardingImageExperienceBeforeYouFinalForNow))
                    {
                        ContentMode = UIViewContentMode.ScaleAspectFill
                    },
                    _slideView = new Cells.OnboardingViewCell(),
                    _bottomStackView,
                })
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = 0,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.Fill,
                TranslatesAutoresizingMaskIntoConstraints = true
            };

            Container.Subviews = new UIView[] { _mainStackView };
        }

        protected override sealed void CreateConstraints()
        {
            Container.UseFullSize();

            // The bottom stack switches to constraint-based layout here, while the main stack
            // keeps autoresizing as set in CreateView.
            _bottomStackView.TranslatesAutoresizingMaskIntoConstraints = false;
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<OnboardingViewController, OnboardingViewModel>();

            // Login and skip both run LoginCommand. Register passes the register URL constant as
            // its parameter.
            bindings.Bind(_loginButton).To(vm => vm.LoginCommand);
            bindings.Bind(_registerButton).To(vm => vm.RegisterCommand).CommandParameter(Core.Constants.Urls.RegisterUrl);
            bindings.Bind(_skipToLoginButton).To(vm => vm.LoginCommand);

            // The background is loaded from the current slide's ImagePath through the file-path
            // converter, so it changes with each slide.
            bindings.Bind(_backgroundImageView).For(v => v.Image)
                    .To(vm => vm.CurrentOnboardingSlide.ImagePath)
                    .WithConversion("GetFromFilePath");

            // The page shown is the current one; Next moves it on.
            bindings.Bind(_slideView).For(v => v.DataContext).To(vm => vm.CurrentOnboardingSlide);

            bindings.Bind(_registerButton).For("Title")
                    .To(vm => vm.RegisterAccountText);

            // All four visibility bindings read OnLastSlide; Login and Register through the
            // inversion, so they show on the last slide and Next and Skip before it: only one pair
            // is visible at a time.
            bindings.Bind(_loginButton).For(v => v.Hidden)
                    .To(vm => vm.OnLastSlide)
                    .WithConversion("BooleanInversion");
            
            bindings.Bind(_registerButton).For(v => v.Hidden)
                    .To(vm => vm.OnLastSlide)
                    .WithConversion("BooleanInversion");
            
            // The page control's pages come from Cards through a condensed linking converter.
            bindings.Bind(_pageControl).For(v => v.Pages)
                    .To(vm => vm.Cards)
                    .WithConversion(new MvxLinkingValueConverter { LinkType = LinkingType.Condensed });

            bindings.Bind(_nextButton).For(v => v.Hidden)
                    .To(vm => vm.OnLastSlide);

            bindings.Bind(_skipToLoginButton).For(v => v.Hidden)
                    .To(vm => vm.OnLastSlide);

            bindings.Bind(_nextButton).For("Title")
                    .To(vm => vm.NextText);

            bindings.Bind(_loginButton).For("Title")
                    .To(vm => vm.LoginButtonLabel);

            bindings.Bind(_skipToLoginButton).For("Title").To(vm => vm.SkipToLoginText);

            bindings.Apply();
        }

        /// <summary>
        /// Runs the next command with no parameter. The image, slide and button visibility follow
        /// from the view model's state through the bindings.
        /// </summary>
        private void OnNextTap()
        {
            ViewModel.GoToNextCommand.Execute(null);
        }

    }
}
