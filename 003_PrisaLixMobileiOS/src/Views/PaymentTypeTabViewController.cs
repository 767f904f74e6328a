/*
 * Builds the payments tab: an account header that opens a dropdown of the user's accounts, and
 * beneath it a master vertical stack. The stack has sections for making a payment, AutoPay, an
 * optional message, payment methods, other options and an empty state. CreateView creates the
 * controls, CreateConstraints assembles the stacks and hides the first three sections, and
 * CreateBindings shows them once IsDisplayReady is true and connects titles, models and commands.
 * A tap on the header asks the view model to toggle the dropdown; its DropdownVisibilityChanged
 * event then dims the call-to-action view and shows or hides the dropdown, and while the dropdown
 * is open, other taps close it.
 */
using System.Linq;
using CoreGraphics;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// TabName and TabIconName are read when the tab is created:
    /// RootViewController.SetTitleAndTabBarItem localizes the name and loads the icon by name from
    /// the main bundle.
    /// </summary>
    [MvxTabPresentation(WrapInNavigationController = false, TabIconName = "TabPaymentIcon", TabName = "TabTitle_Payments")]
    public sealed class PaymentTypeTabViewController : BaseTabViewController<PaymentTypeTabViewModel>
    {
        /// <summary>
        /// Assigned in CreateConstraints from the layout chain, so it is null before then;
        /// CreateBindings binds it and reads its arranged subviews.
        /// </summary>
        private UIStackView _masterStackView;
        private UIStackView _mainContentStackView;
        private AccountInfoView _accountInfoView;
        private DropdownView _dropdownView;

        private PaddedLabel _makeAPaymentLabel;
        private TwoLineButtonWithImage _bankPaymentButton;
        private TwoLineButtonWithImage _debitPaymentButton;

        /// <summary>
        /// Its Alpha doubles as the dropdown state kept by this class: NoAlpha while the dropdown
        /// is open, YesAlpha while it is closed.
        /// </summary>
        private ZalvaVexCtaView _zalvaVexCtaView;

        private PaddedLabel _autoPayLabel;
        private ButtonWithImage _setUpAutoPayButton;
        private ButtonWithImage _manageAutoPayButton;
        private ButtonWithImage _paymentScheduleButton;

        private PaddedLabel _saveTimeLabel;
        /// <summary>
        /// Holds the header, text and divider for APPHeader and APPMessage; each of the three shows
        /// separately through ShowView bindings.
        /// </summary>
        private StackView _appStack;
        private PaddedLabel _appHeaderLabel;
        private PaddedTextView _appTextLabel;
        private UIView _appDividerView;

        private PaddedLabel _paymentMethodsLabel;
        /// <summary>
        /// Supplies AddPaymentButton and ViewPaymentWalletButton, whose hints and heights are set
        /// from this class.
        /// </summary>
        private WalletControlsView _walletControls;

        private PaddedLabel _paymentOptionsLabel;
        private ButtonWithImage _otherPaymentOptionsButton;

        #region Empty state controls
        private StackView _emptyStateStackView;
        private PaddedLabel _emptyStateHeader;
        private UIView _emptyStateDivider;
        private PaddedTextView _emptyStateMessageLabel;
        private PaddedLabel _emptyStatehaveQuestionLabel;
        private UIView _emptyStateSpacer;
        private PaddedButton _emptyStateChatNowButton;
        #endregion

        private OptionalPaymentControlsView _otherPaymentOptionsView;

        protected sealed override bool ScreenDisplaysLiveChatIcon { get; } = true;
        protected sealed override bool UseScrollViewForEntireView { get; } = true;
        protected sealed override bool DetectViewTap { get; } = true;

        private UITapGestureRecognizer _accountInfoTapGestureRecognizer;
        private UITapGestureRecognizer _screenTapGestureRecognizer;

        /// <summary>
        /// Resolved from the IoC container on every read; CreateBindings reads it once, for the
        /// link colour converter.
        /// </summary>
        private AnnotatedTextStyles AnnotatedStyles
        {
            get { return Mvx.IoCProvider.Resolve<AnnotatedTextStyles>(); }
        }

        /// <summary>
        /// Subscribes to DropdownVisibilityChanged after base.ViewDidLoad, so ViewModel must be set
        /// by then. The recognizer created here sends taps to OnAccountInfoTap.
        /// </summary>
        public sealed override void ViewDidLoad()
        {
            base.ViewDidLoad();

            ViewModel.DropdownVisibilityChanged += DropdownVisibilityChanged;

            _accountInfoTapGestureRecognizer = new UITapGestureRecognizer(OnAccountInfoTap);
        }

        /// <summary>
        /// Hints are bound on each appearance and reset on each disappearance. Every view given a
        /// hint here is reset in ViewWillDisappear, so a new hint needs both halves.
        /// </summary>
        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            _accountInfoView.BindAccessibilityHint(ViewAccountInfoAccessibilityHintKey);
            _manageAutoPayButton.BindAccessibilityHint(ViewAutoPayControlsAccessibilityHintKey);
            _paymentScheduleButton.BindAccessibilityHint(ViewPaymentScheduleAccessibilityHintKey);

            // The two payment buttons receive an already localized string, while the other views
            // receive the key itself.
            _bankPaymentButton.BindAccessibilityHint(Localizer.GetString(SchedulePaymentFieldsAccessibilityHintKey));
            _debitPaymentButton.BindAccessibilityHint(Localizer.GetString(SchedulePaymentDCHFieldsAccessibilityHintKey));

            _walletControls.AddPaymentButton.BindAccessibilityHint(AddPaymentMethodControlsAccessibilityHintKey);
            _walletControls.ViewPaymentWalletButton.BindAccessibilityHint(ViewPaymentWalletControlsAccessibilityHintKey);
            _otherPaymentOptionsButton.BindAccessibilityHint(ViewPaymentOptionsAccessibilityHintKey);
        }

        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            _accountInfoView.ResetAccessibilityAttributes();
            _manageAutoPayButton.ResetAccessibilityAttributes();
            _paymentScheduleButton.ResetAccessibilityAttributes();

            _bankPaymentButton.ResetAccessibilityAttributes();
            _debitPaymentButton.ResetAccessibilityAttributes();

            _walletControls.AddPaymentButton.ResetAccessibilityAttributes();
            _walletControls.ViewPaymentWalletButton.ResetAccessibilityAttributes();
            _otherPaymentOptionsButton.ResetAccessibilityAttributes();
        }

        /// <summary>
        /// Creates the account header, the dropdown and every section control, then the empty-state
        /// group; CreateConstraints later arranges them.
        /// </summary>
        protected sealed override void CreateView()
        {
            base.CreateView();

            _accountInfoView = new AccountInfoView();
            _accountInfoView.AddGestureRecognizer(_accountInfoTapGestureRecognizer);

            _dropdownView = new DropdownView()
            {
                BackgroundColors = CommonColors.SecondaryContentBackgroundColor,
                BorderColors = CommonColors.SecondaryContentBorderColor
            };

            // Text and LabelStyle.ContentStyle.LocalizedText both get the same localized string,
            // and the other section headers repeat this pattern.
            _makeAPaymentLabel = new PaddedLabel()
            {
                Text = Localizer.GetString(MakeAPaymentLabelTextKey),
                AccessibilityIdentifier = "Make_A_Payment",
                LabelStyle =
                {
                    ContentStyle =
                    {
                        LocalizedText = Localizer.GetString(MakeAPaymentLabelTextKey),

                        IsAccessibilityElement = true,
                    },
                },
            };

            // AccessibilityIdentifier gives each control a fixed identifier, independent of its
            // localized text, that UI automation can look up.
            _bankPaymentButton = new TwoLineButtonWithImage()
            {
                AccessibilityIdentifier = "Schedule_A_Payment"
            };

            _debitPaymentButton = new TwoLineButtonWithImage()
            {
                AccessibilityIdentifier = "Debit_Card_Payment"
            };

            // Takes the dropdown's AccessibilityElements value as it stands at creation time.
            _zalvaVexCtaView = new ZalvaVexCtaView()
            {
                AccessibilityElements = _dropdownView.AccessibilityElements,
            };

            _autoPayLabel = new PaddedLabel()
            {
                Text = Localizer.GetString(AutoPayLabelTextKey),
                LabelStyle =
                {
                    ContentStyle =
                    {
                        LocalizedText = Localizer.GetString(AutoPayLabelTextKey),

                        IsAccessibilityElement = true,
                    },
                },
            };

            _setUpAutoPayButton = new ButtonWithImage()
            {
               AccessibilityIdentifier = "Setup_AutoPay"
            };

            _manageAutoPayButton = new ButtonWithImage()
            {
                AccessibilityIdentifier = "Manage_AutoPay"
            };

            _paymentScheduleButton = new ButtonWithImage()
            {
                AccessibilityIdentifier = "Payment_Schedule"
            };

            _saveTimeLabel = new PaddedLabel()
            {
                Text = Localizer.GetString(SaveTimeLabelTextKey),
                LabelStyle =
                {
                    ContentStyle =
                    {
                        LocalizedText = Localizer.GetString(SaveTimeLabelTextKey),

                        IsAccessibilityElement = true,
                    },
                },
            };

            _appStack = new StackView();
            _appHeaderLabel = new PaddedLabel()
            {
                LabelStyle =
                {
                    ContentTextOverrideStyle =
                    {
                        ContentDirection = Localizer.ReadingOrder,

                        IsAccessibilityElement = true,
                    },
                }
            };

            // Read-only and non-scrolling, so the view sizes to APPMessage; UIDataDetectorType.All
            // makes links, phone numbers and similar content in the text detectable.
            _appTextLabel = new PaddedTextView()
            {
                EditorStyle =
                {
                    ScrollEnabled = false,
                    Editable = false,
                    DataDetectorTypes = UIDataDetectorType.All,
                }
            };

            // The colour is set once here; night mode only changes this view's
            // AccessibilityIgnoresInvertColors, through a binding.
            _appDividerView = new UIView()
            {
                BackgroundColor = AppColors.DividerColor,
            };

            _paymentMethodsLabel = new PaddedLabel()
            {
                Text = Localizer.GetString(PaymentMethodsLabelTextKey),
                LabelStyle =
                {
                    ContentStyle =
                    {
                        LocalizedText = Localizer.GetString(PaymentMethodsLabelTextKey),

                        IsAccessibilityElement = true,
                    },
                },
            };

            _walletControls = new WalletControlsView();

            _paymentOptionsLabel = new PaddedLabel()
            {
                Text = Localizer.GetString(PaymentOptionsLabelTextKey),
                LabelStyle =
                {
                    ContentStyle =
                    {
                        LocalizedText = Localizer.GetString(PaymentOptionsLabelTextKey),

                        IsAccessibilityElement = true,
                    },
                },
            };

            _otherPaymentOptionsButton = new ButtonWithImage();

            // Only the workspace stack gets margins, 30 at the top and 30 at the bottom; all
            // divider margins are zero.
            _otherPaymentOptionsView = new OptionalPaymentControlsView()
            {
                HorizontalDividerContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
                HorizontalDividerTopMargins = new UIEdgeInsets(0, 0, 0, 0),
                HorizontalDividerBottomMargins = new UIEdgeInsets(0, 0, 0, 0),
                WorkoutSpaceStackViewHorizontalMargins = new UIEdgeInsets(30, 0, 30, 0),
            };

            CreateEmptyStateView();
        }

        #region Empty state view methods
        /// <summary>
        /// Builds the empty-state views and gathers them in _emptyStateStackView in top-to-bottom
        /// order; CreateConstraints appends that stack as the last row of the master stack.
        /// </summary>
        protected void CreateEmptyStateView()
        {
            _emptyStateHeader = new PaddedLabel()
            {
                MinimumFontSize = AppDimens.DefaultHeaderFontSize,
                FontSize = AppDimens.DefaultHeaderFontSize,
                ContentDirection = Localizer.ReadingOrder,
                TextAlignment = UITextAlignment.Center,
            };

            _emptyStateDivider = new HorizontalDivider()
            {
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };

            _emptyStateMessageLabel = new PaddedTextView()
            {
                ScrollEnabled = false,
                EditorStyle =
                {
                    ContentDirection = Localizer.ReadingOrder,
                    TranslatesAutoresizingMaskIntoConstraints = false,
                },
            };

            // The question text is set once from HaveQuestionText and, unlike the section headers,
            // is not an accessibility element.
            _emptyStatehaveQuestionLabel = new PaddedLabel()
            {
                LabelStyle =
                {
                    ContentStyle =
                    {
                        LocalizedText = HaveQuestionText,
                        IsAccessibilityElement = false,
                    },
                    ContentDirection = Localizer.ReadingOrder,
                    TextAlignment = UITextAlignment.Center,
                },
            };

            _emptyStateSpacer = new UIView();

            _emptyStateChatNowButton = new PaddedButton()
            {
                TitleLabel =
                {
                    LineBreakMode = UILineBreakMode.WordWrap,
                    TextAlignment = UITextAlignment.Center
                },
                ButtonStyle =
                {
                    FillContainer = true,
                    IsAccessibilityElement = true,
                },
            };

            _emptyStateStackView = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Views = new UIView[] { _emptyStateHeader, _emptyStateDivider, _emptyStateMessageLabel, _emptyStatehaveQuestionLabel, _emptyStateSpacer, _emptyStateChatNowButton }
            };
        }
        #endregion Empty state view methods

        /// <summary>
        /// Sets minimum heights and icon widths, builds the master stack, and fills it with four
        /// section stacks and the empty state. It then places the header and the dropdown and
        /// chains each row to its neighbour with AppDimens.InterControlSpacing, except where noted.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            var c = GetCurrentCenter();

            // Chained assignment gives the three AutoPay buttons one minimum height; the next line
            // does the same for the add-payment and options buttons.
            _setUpAutoPayButton.MinHeight = _manageAutoPayButton.MinHeight = _paymentScheduleButton.MinHeight = AppDimens.StackViewMinimumheight;
            _walletControls.AddPaymentButton.MinHeight = _otherPaymentOptionsButton.MinHeight = AppDimens.StackViewMinimumheight;

            // Icon widths are pinned to 16 by activating anchors directly, outside the layout
            // chain.
            _walletControls.AddPaymentButton.ImageView.WidthAnchor.ConstraintEqualTo(16).Active = true;
            _otherPaymentOptionsButton.ImageView.WidthAnchor.ConstraintEqualTo(16).Active = true;

            _setUpAutoPayButton.ImageView.WidthAnchor.ConstraintEqualTo(16).Active = true;
            _manageAutoPayButton.ImageView.WidthAnchor.ConstraintEqualTo(16).Active = true;
            _paymentScheduleButton.ImageView.WidthAnchor.ConstraintEqualTo(16).Active = true;

            _accountInfoView.SubviewsDisableTranslatesAutoresizingMaskIntoConstraints();

            // The dropdown starts at height 0 and is constrained to 0 again below;
            // DropdownVisibilityChanged later calls ShowHide on it.
            _dropdownView.Height(0);

            _zalvaVexCtaView.AddGestureRecognizer(new UITapGestureRecognizer(OnZalvaVexCtaTapped));

            // The top is offset by AccountInfoMinimumHeight, the value also given to
            // _accountInfoView.MinHeight, so the sections start below the header's minimum height.
            _masterStackView = c.StackView(UILayoutConstraintAxis.Vertical)
                .Subviews()
                .DistributionFill()
                .Alignment(UIStackViewAlignment.Fill)
                .Spacing(0)
                .Left().ToContainerLeft()
                .Bottom().ToContainerBottom()
                .Right().ToContainerRight()
                .Top().ToContainerTop(AppDimens.AccountInfoMinimumHeight)
                .ContainerView;

            // Spacing and height pass through GetSizeAdjustedContentDimen, while Margins takes
            // AppDimens.ScreenEdgeMargins unadjusted.
            var mainContent = c.StackSubview(ref _masterStackView, UILayoutConstraintAxis.Vertical)
                .Subviews(_makeAPaymentLabel, _bankPaymentButton, _debitPaymentButton, _zalvaVexCtaView, _autoPayLabel, _setUpAutoPayButton, _manageAutoPayButton, _paymentScheduleButton, _saveTimeLabel)
                .DistributionFill()
                .Alignment(UIStackViewAlignment.Fill)
                .Spacing(GetSizeAdjustedContentDimen(AppDimens.InterControlSpacing))
                .Margins(AppDimens.ScreenEdgeMargins)
                .Height(GetSizeAdjustedContentDimen(AppDimens.TabBarMinimumHeight))
                .Flex();

            // The first three arranged views of the master stack must remain these hidden
            // sections; a section inserted ahead of them would shift which views the Take(3)
            // binding in CreateBindings shows.
            mainContent.ContainerView.Hidden = true;

            var appStack = c.StackSubview(ref _masterStackView, UILayoutConstraintAxis.Vertical)
                .Subviews(_appStack)
                .DistributionFill()
                .Alignment(UIStackViewAlignment.Fill)
                .Spacing(GetSizeAdjustedContentDimen(AppDimens.InterControlSpacing))
                .Margins(AppDimens.ScreenEdgeMargins)
                .Flex();

            appStack.ContainerView.Hidden = true;

            var walletControlsStackView = c.StackSubview(ref _masterStackView, UILayoutConstraintAxis.Vertical)
                .Subviews(_paymentMethodsLabel, _walletControls)
                .DistributionFill()
                .Alignment(UIStackViewAlignment.Fill)
                .Spacing(0)
                .Margins(AppDimens.ScreenEdgeMargins);

            walletControlsStackView.ContainerView.Hidden = true;

            // Not hidden here, so this section's visibility follows only the master stack's own
            // IsDisplayReady binding.
            var _otherPaymentOptionsStackView = c.StackSubview(ref _masterStackView, UILayoutConstraintAxis.Vertical)
                .Subviews(_paymentOptionsLabel, _otherPaymentOptionsButton)
                .DistributionFill()
                .Alignment(UIStackViewAlignment.Fill)
                .Spacing(0);

            // The empty state closes the master stack; its binding shows it.
            _masterStackView.AddArrangedSubview(_emptyStateStackView);

            _accountInfoView.MinHeight = AppDimens.AccountInfoMinimumHeight;

            c.Subviews(_masterStackView, _accountInfoView);
            c.Level(0).Subviews(_dropdownView);

            // Width is pinned to View.Frame.Width as read at this moment, a fixed constant. On a
            // frame 375 wide, the constraint stays at 375 even if the view later resizes.
            c.Subview(_accountInfoView).None().Top().ToContainerTop()
                .Left().ToContainerLeft()
                .Right().ToContainerRight()
                .WidthAnchor.ConstraintEqualTo(View.Frame.Width).Active = true;

            // Gets the same fixed width as the header, and its position is tied to the
            // AccountInfoMinimumHeight offset.
            c.Subview(_dropdownView).Height().To(0).Bottom().ToTop(AppDimens.AccountInfoMinimumHeight)
                .Left().ToContainerLeft()
                .Right().ToContainerRight()
                .WidthAnchor.ConstraintEqualTo(View.Frame.Width).Active = true;

            c.Subview(_makeAPaymentLabel).None().Height().To(AppDimens.FontSizeMedium).FillX()
                .AnchorTo(_bankPaymentButton)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_bankPaymentButton).Height().ToSelf().Width().ToSelf().FillX()
                .AnchorTo(_debitPaymentButton)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_debitPaymentButton).Height().ToSelf().Width().ToSelf().FillX()
                .AnchorTo(_zalvaVexCtaView)
                .Vertical(AppDimens.InterControlSpacing);

            // The gap to the AutoPay label uses AppDimens.RewardsCtaMargins instead of the
            // InterControlSpacing used between the other rows.
            c.Subview(_zalvaVexCtaView).Height().ToSelf().FillX()
                .AnchorTo(_autoPayLabel)
                .Vertical(AppDimens.RewardsCtaMargins);

            c.Subview(_autoPayLabel).None().Height().To(AppDimens.FontSizeMedium).FillX()
                .AnchorTo(_setUpAutoPayButton)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_setUpAutoPayButton).Height().ToSelf().FillX()
                .AnchorTo(_manageAutoPayButton)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_manageAutoPayButton).Height().ToSelf().FillX()
                .AnchorTo(_paymentScheduleButton)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_paymentScheduleButton).Height().ToSelf().FillX()
                .AnchorTo(_saveTimeLabel)
                .Vertical(AppDimens.InterControlSpacing);

            // This label ends the payment section: its bottom is bound to appStack.ContainerView,
            // and it is anchored to _appStack in the next section.
            c.Subview(_saveTimeLabel).None().Bottom().To(appStack.ContainerView).FillX()
                .AnchorTo(_appStack)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_paymentMethodsLabel).None().Height().To(AppDimens.FontSizeMedium).FillX()
                .AnchorTo(_walletControls)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_walletControls).Height().ToSelf().Width().ToSelf()
                .AnchorTo(_otherPaymentOptionsStackView)
                .Vertical(AppDimens.InterControlSpacing);

            // The options label is tied to the top of its section stack, and the button below is
            // tied to the bottom.
            c.Subview(_paymentOptionsLabel).None().Top().To(_otherPaymentOptionsStackView).Height().To(AppDimens.FontSizeMedium).FillX()
                .AnchorTo(_otherPaymentOptionsButton)
                .Vertical(AppDimens.InterControlSpacing);

            c.Subview(_otherPaymentOptionsButton).None().Bottom().To(_otherPaymentOptionsStackView).Height().ToSelf().FillX();

            c.Apply();
        }

        /// <summary>
        /// Binds titles, models and visibility in one set and applies it, then assigns button
        /// commands in SetCommands. Both that call and the dropdown command read ViewModel, so it
        /// must be set.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<PaymentTypeTabViewController, PaymentTypeTabViewModel>();

            // NativeColor names a value converter registered with MvvmCross, which is looked up by
            // that string.
            set.Bind(_accountInfoView)
                .For(v => v.CardImageTintColor)
                .To(vm => vm.CardImageTintColor)
                .WithConversion("NativeColor");

            set.Bind(_bankPaymentButton)
                .For(b => b.Title)
                .To(vm => vm.BankPaymentButtonTitle);

            set.Bind(_bankPaymentButton)
                .For(b => b.Subtitle)
                .To(vm => vm.BankPaymentButtonSubtitle);

            set.Bind(_debitPaymentButton)
                .For(b => b.Title)
                .To(vm => vm.DebitPaymentButtonTitle);

            set.Bind(_debitPaymentButton)
                .For(b => b.Subtitle)
                .To(vm => vm.DebitPaymentButtonSubtitle);

            set.Bind(_setUpAutoPayButton)
                .For(b => b.Title)
                .To(vm => vm.SetUpAutoPayButtonTitle);

            set.Bind(_setUpAutoPayButton)
                .For(b => b.Subtitle)
                .To(vm => vm.SetUpAutoPayButtonSubtitle);

            set.Bind(_manageAutoPayButton)
                .For(b => b.Title)
                .To(vm => vm.ManageAutoPayButtonTitle);

            set.Bind(_manageAutoPayButton)
                .For(b => b.Subtitle)
                .To(vm => vm.ManageAutoPayButtonSubtitle);

            set.Bind(_paymentScheduleButton)
                .For(b => b.Title)
                .To(vm => vm.PaymentScheduleButtonTitle);

            set.Bind(_paymentScheduleButton)
                .For(b => b.Subtitle)
                .To(vm => vm.PaymentScheduleButtonSubtitle);

            // Both night-mode bindings, on this divider and on the options divider, set
            // AccessibilityIgnoresInvertColors from IsNightMode.
            set.Bind(_appDividerView)
                .For(b => b.AccessibilityIgnoresInvertColors)
                .To(vm => vm.IsNightMode);

            set.Bind(_appHeaderLabel)
               .For(l => l.Text)
               .To(vm => vm.APPHeader);

            set.Bind(_appTextLabel)
                .For(tf => tf.Text)
                .To(vm => vm.APPMessage);

            // The converter is built directly from AnnotatedStyles and a ThemeChangedMessenger
            // resolved from the IoC container, giving one instance for this binding.
            set.Bind(_appTextLabel)
                .For(c => c.LinkTextAttributes)
                .To(vm => vm.IsNightMode)
                .WithConversion(new IsNightModeToAnnotatedTextColorConverter(AnnotatedStyles, Mvx.IoCProvider.Resolve<ThemeChangedMessenger>()));

            set.Bind(_otherPaymentOptionsView.HorizontalDivider)
                .For(d => d.AccessibilityIgnoresInvertColors)
                .To(vm => vm.IsNightMode);

            set.Bind(_zalvaVexCtaView)
                .For(v => v.ViewModel)
                .To(vm => vm.ZalvaVexCta);

            set.Bind(_walletControls)
                .For(v => v.ViewModel)
                .To(vm => vm.WalletControlsModel);

            set.Bind(_otherPaymentOptionsButton)
                .For(v => v.Title)
                .To(vm => vm.OtherPaymentOptionsButtonTitle);

            set.Bind(_masterStackView)
                .For(sv => sv.Visible())
                .To(vm => vm.IsDisplayReady);
            // The payment and AutoPay, the automatic payment program and the wallet sections (the
            // master stack's first three, hidden in CreateConstraints) show with it.
            foreach (var section in _masterStackView.ArrangedSubviews.Take(3))
                set.Bind(section).For(sv => sv.Visible()).To(vm => vm.IsDisplayReady);

            // Bound by property name. SelectedDropdownItem.Data is what the header shows, so
            // changing the selection redraws the header.
            set.Bind(_accountInfoView)
               .For(nameof(AccountInfoView.ViewModel))
               .To(vm => vm.SelectedDropdownItem.Data);

            // The dropdown lists UserProfile.Accounts, and a picked account is matched back to
            // DropdownItems by AccountNumber. If no item matches, FirstOrDefault yields null and
            // SelectedDropdownItem becomes null.
            set.Bind(_dropdownView)
               .For(nameof(DropdownView.ItemsSource))
               .To(vm => vm.UserProfile.Accounts);
            // A picked account row becomes the selected dropdown item.
            _dropdownView.InvokeOnCommand = new MvxCommand<PrisaLix.Mobile.Api.Models.Response.Account>(account => ViewModel.SelectedDropdownItem = ViewModel.DropdownItems.FirstOrDefault(item => item.Data.AccountNumber == account.AccountNumber));

            // The divider is hidden whenever IsOnlyOtherPaymentOptionsState is true.
            set.Bind(_otherPaymentOptionsView.HorizontalDivider)
                .For(v => v.Hidden)
                .To(vm => vm.IsOnlyOtherPaymentOptionsState);

            // Shown only in the state that also hides its divider, IsOnlyOtherPaymentOptionsState.
            set.Bind(_otherPaymentOptionsView)
                .For(v => v.Visible())
                .To(vm => vm.IsOnlyOtherPaymentOptionsState);

            // StringEmptyConverter turns each message property into a show flag for one view of
            // _appStack: the header follows APPHeader and the text follows APPMessage.
            set.Bind(_appStack)
                .For(v => v.ShowView(_appHeaderLabel))
                .To(vm => vm.APPHeader)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_appStack)
                .For(v => v.ShowView(_appTextLabel))
                .To(vm => vm.APPMessage)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_appStack)
                .For(v => v.ShowView(_appDividerView))
                .To(vm => vm.APPHeader)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_appStack)
                .For(v => v.ShowView(_appDividerView))
                .To(vm => vm.APPMessage)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_appStack)
                .For(v => v.Visible())
                .To(vm => vm.APPMessage)
                .WithConversion(new StringEmptyConverter());

            set.Bind(_appStack)
                .For(v => v.Visible())
                .To(vm => vm.IsDisplayReady);

            // The empty-state views are made by CreateEmptyStateView, which CreateView runs before
            // this method.
            set.Bind(_emptyStateStackView)
               .For(sv => sv.Visible())
               .To(vm => vm.IsEmptyState);

            // The empty-state header and message copy come straight from the view model.
            set.Bind(_emptyStateHeader)
               .For(l => l.Text)
               .To(vm => vm.EmptyStateHeaderCopy);

            set.Bind(_emptyStateMessageLabel)
               .For(tf => tf.Text)
               .To(vm => vm.EmptyStateMessageCopy);

            set.Bind(_emptyStateChatNowButton)
                .For(v => v.Title)
                .To(vm => vm.EmptyStateChatNowButtonText);

            set.Bind(_emptyStateChatNowButton)
               .For(b => b.TouchUpInsideCommand())
               .To(vm => vm.OpenLiveChatCommand);

            // LoadingVisible is bound by name on the controller itself and is driven by IsBusy.
            set.Bind(this)
                .For("LoadingVisible")
                .To(vm => vm.IsBusy);

            set.Apply();

            SetCommands();
        }

        /// <summary>
        /// Only asks the view model to toggle; the views change when DropdownVisibilityChanged
        /// fires back.
        /// </summary>
        private void OnAccountInfoTap()
        {
            ViewModel.OpenCloseDropDown();
        }

        /// <summary>
        /// Acts only while the call-to-action view is dimmed to NoAlpha, which
        /// DropdownVisibilityChanged sets when the dropdown opens. A screen tap then toggles the
        /// dropdown closed, and does nothing while it is closed.
        /// </summary>
        public sealed override void OnViewTap(UITapGestureRecognizer recognizer)
        {
            if (_zalvaVexCtaView.Alpha == ZalvaVexCtaView.NoAlpha)
            {
                ViewModel.OpenCloseDropDown();
            }
        }

        /// <summary>
        /// isOpen true dims the call-to-action view to NoAlpha and shows the dropdown; false
        /// restores YesAlpha and hides it. Both tap handlers read this alpha to learn whether the
        /// dropdown is open.
        /// </summary>
        private void DropdownVisibilityChanged(object sender, bool isOpen)
        {
            _zalvaVexCtaView.Alpha = isOpen ? ZalvaVexCtaView.NoAlpha : ZalvaVexCtaView.YesAlpha;
            _dropdownView.ShowHide(isOpen);
        }        

        /// <summary>
        /// Localizer keys for the section headers, looked up once in CreateView.
        /// </summary>
        private const string MakeAPaymentLabelTextKey = "Text_MakeAPayment";
        private const string AutoPayLabelTextKey = "AutoPay_Header";
        private const string SaveTimeLabelTextKey = "PaymentTab_SaveTime";
        private const string PaymentMethodsLabelTextKey = "PageTitles_PaymentMethods";
        private const string PaymentOptionsLabelTextKey = "Text_PaymentOptions";

        /// <summary>
        /// Accessibility hint keys. The two payment keys are localized in ViewWillAppear; the
        /// others are passed to BindAccessibilityHint as keys.
        /// </summary>
        private const string ViewAccountInfoAccessibilityHintKey = "PaymentTab_ViewAccountInfoHint";
        private const string ViewAutoPayControlsAccessibilityHintKey = "PaymentTab_ViewAutoPayControlsHint";
        private const string ViewPaymentScheduleAccessibilityHintKey = "PaymentTab_ViewPaymentScheduleHint";
        private const string SchedulePaymentFieldsAccessibilityHintKey = "PaymentTab_SchedulePaymentFieldsHint";
        private const string SchedulePaymentDCHFieldsAccessibilityHintKey = "PaymentTab_SchedulePaymentDCHFieldsHint";
        private const string AddPaymentMethodControlsAccessibilityHintKey = "PaymentTab_AddPaymentMethodControlsHint";
        private const string ViewPaymentWalletControlsAccessibilityHintKey = "PaymentTab_ViewPaymentWalletControlsHint";
        private const string ViewPaymentOptionsAccessibilityHintKey = "PaymentTab_ViewPaymentOptionsHint";

        /// <summary>
        /// An expression-bodied property, so the string is looked up on each read.
        /// </summary>
        private static string HaveQuestionText => Localizer.GetString("Text_HaveAQuestion");

        /// <summary>
        /// Each button runs the view model's command for it.
        /// </summary>
        private void SetCommands()
        {
            // Commands are assigned directly rather than bound, so a command the view model
            // replaces later is not picked up.
            _bankPaymentButton.ClickCommand = ViewModel.MakeBankPaymentCommand;
            _debitPaymentButton.ClickCommand = ViewModel.MakeDebitPaymentCommand;
            _setUpAutoPayButton.ClickCommand = ViewModel.SetupAutoPayCommand;
            // The manage button runs the same SetupAutoPayCommand as the set-up button.
            _manageAutoPayButton.ClickCommand = ViewModel.SetupAutoPayCommand;
            _paymentScheduleButton.ClickCommand = ViewModel.GoToAutoPayScheduleCommand;
            _otherPaymentOptionsButton.ClickCommand = ViewModel.ViewPaymentOptionsCommand;
        }

        /// <summary>
        /// A tap on the dimmed call to action closes the open dropdown over it.
        /// </summary>
        private void OnZalvaVexCtaTapped()
        {
            if (_zalvaVexCtaView.Alpha == ZalvaVexCtaView.NoAlpha)
            {
                ViewModel.OpenCloseDropDown();
            }
        }
    }
}
