/*
 * Builds the support tab as one vertical stack in KeyboardFriendlyScrollView over a gradient
 * layer. The stack holds an optional live chat heading and button, FAQ and contact links, a
 * divider, contact hours in weekday and weekend rows, and a customer care button. CreateView
 * creates the labels and buttons and calls AddViewsToContentStack, which runs the section helpers
 * before it assembles the stack. CreateBindings fills in the texts and commands from
 * SupportTabViewModel. Chat visibility is read once, from ViewModel.WelraRaService, while the view
 * is built.
 */
using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    [MvxTabPresentation(
        WrapInNavigationController = false,
        TabIconName = "TabSupportIcon",
        TabName = "TabTitle_Support")]
    public sealed class SupportTabViewController
        : BaseTabViewController<SupportTabViewModel>
    {
        private StackView _supportContentStackView;
        private PaddedLabel _chatMessageHeadingLabel;
        private PaddedLabel _chatMessageLabel;
        private PaddedLabel _faqLabel;

        private PaddedLabel _contactUsLabel;

        private PaddedLabel _connectWithUsLabel;

        private StackView _connectHoursStack;
        private PaddedLabel _hoursLabel;
        private PaddedLabel _weekdayHoursLabel;
        private PaddedLabel _weekdayLabel;
        private PaddedLabel _weekendHoursLabel;
        private PaddedLabel _weekendLabel;

        private PaddedLabel _customerSupportMessageLabel;

        private UIView _dividerView;

        private ButtonWithImage _faqSupportButton;
        private ButtonWithImage _contactUsButton;

        private PaddedButton _chatButton;
        private PaddedButton _customerSupportButton;

        /// <summary>
        /// Spinner declared in this class; the constraints below refer to this instance.
        /// </summary>
        private readonly UIActivityIndicatorView _spinner = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray);

        protected override sealed bool ScreenDisplaysLiveChatIcon => false;

        protected override sealed bool UseScrollViewForEntireView => true;

        /// <summary>
        /// The labels and buttons must exist before AddViewsToContentStack puts them in the stack,
        /// and the gradient comes last because it needs _supportContentStackView.
        /// </summary>
        protected override sealed void CreateView()
        {
            _chatMessageHeadingLabel = new PaddedLabel(Style.BaseBold);
            _chatMessageLabel = new PaddedLabel(Style.Base);
            _faqLabel = new PaddedLabel(Style.BaseBold);
            _contactUsLabel = new PaddedLabel(Style.BaseBold);
            _connectWithUsLabel = new PaddedLabel(Style.BaseBold);
            _hoursLabel = new PaddedLabel(Style.Base);
            _weekdayHoursLabel = new PaddedLabel(Style.Base);
            _weekdayLabel = new PaddedLabel(Style.Base);
            _weekendHoursLabel = new PaddedLabel(Style.Base);
            _weekendLabel = new PaddedLabel(Style.Base);
            _customerSupportMessageLabel = new PaddedLabel(Style.Base);
            _chatButton = new PaddedButton();
            _customerSupportButton = new PaddedButton();
            _faqSupportButton = new ButtonWithImage();
            _contactUsButton = new ButtonWithImage();
            _dividerView = UIFactory.CreateHorizontalDivider();
            AddViewsToContentStack();

            // The gradient's frame is taken from View's size at this moment and runs base,
            // secondary, base; it goes in at sublayer index 1 of the content stack's layer.
            var layer = new CAGradientLayer
            {
                Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height),
                Colors = new CGColor[]
                {
                    Theme.Current.Style(Style.Base).BackgroundColor.CGColor,
                    Theme.Current.Style(Style.Secondary).BackgroundColor.CGColor,
                    Theme.Current.Style(Style.Base).BackgroundColor.CGColor
                }
            };
            _supportContentStackView.Layer.InsertSublayer(layer, 1);
        }

        /// <summary>
        /// The content stack is pinned to every edge of the scroll view at full width; in a stack
        /// 700 points tall the chat message gets 70 points and the hours stack 140, each hours
        /// label 40 % of that (56), and the support message 35.
        /// </summary>
        protected override sealed void CreateConstraints()
        {
            View.AddConstraints(
                // ScrollView constraints
                _spinner.WithRelativeWidth(View, 1f),
                _spinner.WithSameTop(View),
                _spinner.WithSameCenterX(View),

                KeyboardFriendlyScrollView.AtTopOf(View),
                KeyboardFriendlyScrollView.AtRightOf(View),
                KeyboardFriendlyScrollView.AtLeftOf(View),
                KeyboardFriendlyScrollView.WithRelativeWidth(View, 1f),

                _supportContentStackView.AtTopOf(KeyboardFriendlyScrollView),
                _supportContentStackView.WithSameCenterY(KeyboardFriendlyScrollView),
                _supportContentStackView.AtBottomOf(KeyboardFriendlyScrollView),
                _supportContentStackView.AtRightOf(KeyboardFriendlyScrollView),
                _supportContentStackView.AtLeftOf(KeyboardFriendlyScrollView),
                _supportContentStackView.WithRelativeWidth(KeyboardFriendlyScrollView, 1f),

                _chatMessageLabel.WithRelativeHeight(_supportContentStackView, 0.1f),
                _chatButton.WithRelativeHeight(_supportContentStackView, 0.1f),
                _connectWithUsLabel.WithRelativeHeight(_supportContentStackView, 0.1f),

                _connectHoursStack.WithRelativeHeight(_supportContentStackView, 0.2f),
                _hoursLabel.WithRelativeHeight(_connectHoursStack, 0.4f),
                _weekdayHoursLabel.WithRelativeHeight(_connectHoursStack, 0.4f),
                _weekendHoursLabel.WithRelativeHeight(_connectHoursStack, 0.4f),

                _customerSupportMessageLabel.WithRelativeHeight(_supportContentStackView, 0.05f),
                _customerSupportButton.WithRelativeHeight(_supportContentStackView, 0.1f)
            );
        }

        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<SupportTabViewController, SupportTabViewModel>();

            set.Bind(_chatMessageHeadingLabel).For(v => v.Text).To(vm => vm.ChatMessageHeadingText);
            // The chat and customer care buttons take their text through the string-named Text
            // target and their commands through ButtonClickCommand, while the FAQ and contact
            // buttons use Title and ClickCommand.
            set.Bind(_chatButton).For("Text").To(vm => vm.ChatButtonText);
            set.Bind(_chatMessageLabel).For(v => v.Text).To(vm => vm.ChatMessageText);
            set.Bind(_faqLabel).For(v => v.Text).To(vm => vm.FAQText);
            set.Bind(_faqSupportButton).For(v => v.Title).To(vm => vm.FAQButtonText);
            // Both link buttons share OpenUrlInBrowserCommand; only the URL constant passed as the
            // parameter differs.
            set.Bind(_faqSupportButton).For("ClickCommand").To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Urls.FaqUrl);

            set.Bind(_contactUsLabel).For(v => v.Text).To(vm => vm.ContactUsText);
            set.Bind(_contactUsButton).For(v => v.Title).To(vm => vm.ContactUsButtonText);
            set.Bind(_contactUsButton).For("ClickCommand").To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Urls.ContactUsUrl);

            set.Bind(_chatButton).For(v => v.ButtonClickCommand).To(vm => vm.ChatCommand);

            set.Bind(_connectWithUsLabel).For(v => v.Text).To(vm => vm.ConnectWithUsText);

            set.Bind(_hoursLabel).For(v => v.Text).To(vm => vm.HoursText);
            set.Bind(_weekdayLabel).For(v => v.Text).To(vm => vm.WeekdayLabelText);
            set.Bind(_weekdayHoursLabel).For(v => v.Text).To(vm => vm.WeekdayHoursText);
            set.Bind(_weekendLabel).For(v => v.Text).To(vm => vm.WeekendLabelText);
            set.Bind(_weekendHoursLabel).For(v => v.Text).To(vm => vm.WeekendHoursText);
            set.Bind(_customerSupportMessageLabel).For(v => v.Text).To(vm => vm.CustomerSupportMessageText);
            set.Bind(_customerSupportButton).For("Text").To(vm => vm.CustomerCareButtonText);
            // The customer care button runs GoToPhoneCommand.
            set.Bind(_customerSupportButton).For(v => v.ButtonClickCommand).To(vm => vm.GoToPhoneCommand);

            set.Apply();
        }

        /// <summary>
        /// The helpers run first because _connectHoursStack, listed in the stack below, exists only
        /// after CreateConnectWithUsView.
        /// </summary>
        private void AddViewsToContentStack()
        {
            CreateChatView();
            CreateFaqView();
            CreateContactUsView();
            CreateConnectWithUsView();

            _supportContentStackView = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Views = new UIView[]
                {
                    _chatMessageHeadingLabel,
                    _chatMessageLabel,
                    _chatButton,
                    _faqLabel,
                    _faqSupportButton,
                    _contactUsLabel,
                    _contactUsButton,
                    _dividerView,
                    _connectWithUsLabel,
                    _connectHoursStack,
                    _customerSupportMessageLabel,
                    _customerSupportButton
                }
            };

            // Only the content stack is added to the scroll view.
            KeyboardFriendlyScrollView.AddSubview(_supportContentStackView);
        }

        private void CreateContactUsView()
        {
            // The binding on _contactUsLabel's Text in CreateBindings replaces this text with
            // ContactUsText once applied.
            _contactUsLabel.Text = "Please feel free to reach out to us at any time with your questions and suggestions using the button below.\n\nCommunication Hours:\n   Weekday 6 am to 6 pm MST\n   Weekend 8 am to 4:30 pm MST";
        }

        /// <summary>
        /// The chat heading and button show when the customer may chat (the profile's message-us
        /// eligibility).
        /// </summary>
        private void CreateChatView()
        {
            // Read once while the view is built; no binding here changes these two views'
            // visibility later.
            _chatMessageHeadingLabel.Hidden = !ViewModel.WelraRaService.IsLiveChatAllowed;
            _chatButton.Hidden = !ViewModel.WelraRaService.IsLiveChatAllowed;
        }

        private void CreateConnectWithUsView()
        {
            // Each hours row puts the day label before its hours, centred vertically.
            var weekdayRowStack = new StackView
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Center,
                Views = new UIView[]
                {
                    _weekdayLabel,
                    _weekdayHoursLabel
                }
            };

            var weekendRowStack = new StackView
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Center,
                Views = new UIView[]
                {
                    _weekendLabel,
                    _weekendHoursLabel
                }
            };

            // The hours heading sits above the weekday and weekend rows, each stretched to the
            // stack's width.
            _connectHoursStack = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.Fill,
                Views = new UIView[]
                {
                    _hoursLabel,
                    weekdayRowStack,
                    weekendRowStack
                }
            };
        }

        private void CreateFaqView()
        {
            // Gives the FAQ button's image view an empty UIImage instance.
            _faqSupportButton.ImageView.Image = new UIImage();
        }
    }
}
