/*
 * Builds the home tab: a scrolling column of payment sections above a horizontal carousel of
 * cards, with a page indicator and a list of the selected card's links. CreateView creates every
 * view and hands the sections to a DashboardStackView inside the base ScrollView.
 * CreateConstraints sizes those sections as fractions of that layout. CreateBindings ties them to
 * DashboardTabViewModel, where most values are read through SelectedItem, and makes this
 * controller the delegate of both the outer scroll view and the carousel. Scrolled then turns the
 * carousel's horizontal offset into a page number and, when the carousel rests exactly on a page
 * boundary, writes that page to ViewModel.SelectedIndex.
 */
using Cirrious.FluentLayouts.Touch;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Controls;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Cells;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Presents the controller as a tab of the tab bar, not wrapped in a navigation controller; the
    /// icon and tab name are given as strings.
    /// </summary>
    [MvxTabPresentation(
        WrapInNavigationController = false,
        TabIconName = "TabHomeIcon",
        TabName = "TabTitle_Dashboard")]
    public sealed class DashboardTabViewController
        : BaseTabViewController<DashboardTabViewModel>, IUICollectionViewDelegate, IUIScrollViewDelegate
    {
        private const float _heightOfPageControl = 24.0f;
        /// <summary>
        /// The card carousel: its items, selection and background image come from bindings, and
        /// Scrolled reads its horizontal ContentOffset to work out the current page.
        /// </summary>
        private DashboardAccountLinkCollectionView _accountLinks;
        /// <summary>
        /// Second collection view, listing the selected card's links; _cardLinksSource feeds it its
        /// items and passes a chosen item to the AccountLinkSelected command.
        /// </summary>
        private UICollectionView _cardLinks;
        private MvxCollectionViewSource _cardLinksSource;
        private PaddedLabel _dueOrScheduledDateLabel;
        private StackView _accountLinksContainer;
        private NotificationView _accountNotificationView;
        private UIView _belowCarouselBgView;
        private DashboardStackView _dashboardLayout;
        private ZalvaVexCtaView _zalvaVexCtaView;
        private PaddedTextView _groundedRemainingPayment;
        /// <summary>
        /// Page indicator for the carousel; Scrolled sets CurrentPage, and HidesForSinglePage keeps
        /// it out of sight while it reports a single page.
        /// </summary>
        private DashboardUIPageControl _pageControl;
        private DashboardButtonContainer _paymentButtonContainer;
        private PaddedLabel _paymentsRemainingLabel;
        private UIStackView _progressBarContainer;
        private PaddedButton _provideFeedbackButton;
        /// <summary>
        /// Backdrop views in the carousel container; both start hidden, and bindings on the vehicle
        /// image flag and on IsTodayAnonSchedule decide when they show.
        /// </summary>
        private UIView _topHalfBgView;
        private PaddedLabel _DCLADisclaimerLabel;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        protected override sealed bool UseScrollViewForEntireView => true;

        /// <summary>
        /// Setter-only trigger: true scrolls the carousel, animated, to ViewModel.SelectedIndex,
        /// and false does nothing.
        /// </summary>
        public bool SelectedItemUpdatedFromAnotherScreen
        {
            set
            {
                if (value)
                {
                    _accountLinks.SelectItem(ViewModel.SelectedIndex, animated: true);
                }
            }
        }

        /// <summary>
        /// Creates each subview once and places it; CreateConstraints and CreateBindings use these
        /// fields, so they depend on this method having run first.
        /// </summary>
        protected override sealed void CreateView()
        {
            _dashboardLayout = new DashboardStackView();

            // Padded on all four sides; with scrolling off, the text view takes the height of its
            // text instead of scrolling inside the column.
            _groundedRemainingPayment = new PaddedTextView(Style.Base, new Padding.Builder()
                .SetTop(UiConstants.PaddingStandard)
                .SetLeft(UiConstants.PaddingStandard)
                .SetRight(UiConstants.PaddingStandard)
                .SetBottom(UiConstants.PaddingStandard)
                .Build())
            {
                ScrollEnabled = false,
                TextAlignment = UITextAlignment.Center
            };

            // Word wrapping lets long disclaimer text break across lines; its height is set as a
            // share of the layout in CreateConstraints.
            _DCLADisclaimerLabel = new PaddedLabel(Style.SheetTitle)
            {
                LineBreakMode = UILineBreakMode.WordWrap
            };

            _paymentButtonContainer = new DashboardButtonContainer();

            _paymentsRemainingLabel = new PaddedLabel(Style.PaymentsRemainingLabel);

            // Horizontal row that the progress binding fills; equal spacing and centre alignment
            // arrange whatever views it receives.
            _progressBarContainer = new UIStackView()
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Alignment = UIStackViewAlignment.Center,
            };

            _provideFeedbackButton = new PaddedButton
            {
                BackgroundColor = Theme.Current.Style(Style.Secondary).BackgroundColor,
                TitleLabel =
                {
                    Font = UIFont.PreferredBody,
                    TextColor = Theme.Current.Style(Style.Base).TextColor
                }
            };

            _accountNotificationView = new NotificationView
            {
                TextAlignment = UITextAlignment.Center
            };

            // Alpha 0.92 leaves the page control slightly see-through over the base background
            // colour.
            _pageControl = new DashboardUIPageControl
            {
                Alpha = 0.92f,
                BackgroundColor = Theme.Current.Style(Style.Base).BackgroundColor,
                CurrentPage = 0,
                HidesForSinglePage = true
            };

            _topHalfBgView = new UIView
            {
                Alpha = 0.92f,
                BackgroundColor = Theme.Current.MainBackgroundColor,
                Hidden = true
            };

            _belowCarouselBgView = new UIView
            {
                Alpha = 0.92f,
                BackgroundColor = Theme.Current.MainBackgroundColor,
                Hidden = true
            };

            // Cards are spaced by the standard padding between items and by zero between lines.
            _accountLinks = new DashboardAccountLinkCollectionView
            {
                AccountsCollectionViewLayout = new DashboardCollectionViewFlowLayout
                {
                    MinimumInteritemSpacing = UiConstants.PaddingStandard,
                    MinimumLineSpacing = 0
                },
                BackgroundColor = Theme.Current.Style(Style.Base).BackgroundColor
            };

            // Shares the payments remaining label style; its text is the selected card's due or
            // scheduled date.
            _dueOrScheduledDateLabel = new PaddedLabel(Style.PaymentsRemainingLabel);

            // The links of the selected card, one item each.
            _cardLinks = new UICollectionView(CGRect.Empty, new UICollectionViewFlowLayout());
            // The cell class is registered under its type name, and the same string is passed to
            // the source as the reuse identifier; the two must match, or the collection view
            // cannot dequeue a cell.
            _cardLinks.RegisterClassForCell(typeof(AccountLinkCollectionViewCell), nameof(AccountLinkCollectionViewCell));
            _cardLinksSource = new MvxCollectionViewSource(_cardLinks, new NSString(nameof(AccountLinkCollectionViewCell)));
            // The source is in place before CreateBindings gives it items.
            _cardLinks.Source = _cardLinksSource;

            // Vertical container for the carousel area, in this order: carousel, date label, page
            // control, notification and the two backdrops; Fill alignment stretches each one to
            // the container's width.
            _accountLinksContainer = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.EqualSpacing,
                Alignment = UIStackViewAlignment.Fill,
                Subviews = new UIView[] {
                    _accountLinks,
                    _dueOrScheduledDateLabel,
                    _pageControl,
                    _accountNotificationView,
                    _topHalfBgView,
                    _belowCarouselBgView,
                }
            };

            // Sections go to the layout in this sequence: progress bar, payments remaining,
            // balance, disclaimer, payment buttons, the ZalvaVex call-to-action, the carousel
            // container, the card links, and last the feedback button, which CreateConstraints
            // also pins to the layout's bottom.
            _dashboardLayout.AddToLayout(_progressBarContainer);
            _dashboardLayout.AddToLayout(_paymentsRemainingLabel);
            _dashboardLayout.AddToLayout(_groundedRemainingPayment);
            _dashboardLayout.AddToLayout(_DCLADisclaimerLabel);
            _dashboardLayout.AddToLayout(_paymentButtonContainer);

            _zalvaVexCtaView = new ZalvaVexCtaView();
            _dashboardLayout.AddToLayout(_zalvaVexCtaView);
            _dashboardLayout.AddToLayout(_accountLinksContainer);
            _dashboardLayout.AddToLayout(_cardLinks);

            _dashboardLayout.AddToLayout(_provideFeedbackButton);

            // The side margin comes from ScalingHelper, starting from 10 points; the top and
            // bottom margins stay a fixed 15.
            var notificationViewLeftMargin = (float)ScalingHelper.ScaleForIPhone(10);
            var notificationViewTopMargin = 15;
            _accountNotificationView.LayoutMargins = new UIEdgeInsets(
                notificationViewTopMargin,
                notificationViewLeftMargin,
                notificationViewTopMargin,
                notificationViewLeftMargin);

            // Only _dashboardLayout is added to ScrollView directly; every other view reaches the
            // screen through it.
            ScrollView.AddSubview(_dashboardLayout);

            // ContentInsetAdjustmentBehavior is available only from iOS 11, so the version check
            // keeps the call off older systems; None stops UIKit from adding safe-area insets to
            // the carousel's content.
            if (UIDevice.CurrentDevice.CheckSystemVersion(11, 0))
            {
                _accountLinks.ContentInsetAdjustmentBehavior = UIScrollViewContentInsetAdjustmentBehavior.None;
            }
        }

        /// <summary>
        /// Most sections are sized as fractions of _dashboardLayout, which is itself tied to
        /// ScrollView's width and height.
        /// </summary>
        protected override sealed void CreateConstraints()
        {
            // Worked sizes: in a layout 800 points tall the disclaimer gets 0.13 × 800 = 104
            // points (never under 25) and the payment buttons 160; inside the carousel container
            // the page control takes 8 %, the notification 25 % and each backdrop 50 % of the
            // container's height.
            View.AddConstraints(
                // ScrollView constraints
                _spinner.WithRelativeWidth(View, 1f),
                _spinner.WithSameTop(View),
                _spinner.WithSameCenterX(View),

                ScrollView.AtTopOf(View),
                ScrollView.AtRightOf(View),
                ScrollView.AtLeftOf(View),
                ScrollView.WithRelativeWidth(View, 1f),

                // _dashboardLayout takes up the ScrollView's scrollable height and width.
                _dashboardLayout.Width().GreaterThanOrEqualTo().WidthOf(ScrollView),
                _dashboardLayout.Height().GreaterThanOrEqualTo().HeightOf(ScrollView),
                _dashboardLayout.WithRelativeWidth(ScrollView, 1f),
                _dashboardLayout.WithRelativeHeight(ScrollView, 1f),

                // submit_feedback_button constraints.
                _provideFeedbackButton.WithRelativeWidth(_dashboardLayout, 1f),
                _provideFeedbackButton.AtBottomOf(_dashboardLayout),

                // payment_remaining_layout constraints.
                _groundedRemainingPayment.WithRelativeWidth(_dashboardLayout, 1f),

                _DCLADisclaimerLabel.WithRelativeWidth(_dashboardLayout, 1f),
                _DCLADisclaimerLabel.WithRelativeHeight(_dashboardLayout, 0.13f),

                _DCLADisclaimerLabel.Height().GreaterThanOrEqualTo(25),

                // button_container constraints.
                _paymentButtonContainer.WithRelativeWidth(_dashboardLayout, 1f),
                _paymentButtonContainer.WithRelativeHeight(_dashboardLayout, 0.2f),

                //zalvavex_cta constraints
                _zalvaVexCtaView.WithRelativeWidth(_dashboardLayout, 1),

                // account_links constraints.
                _accountLinksContainer.WithRelativeWidth(_dashboardLayout, 1f),

                _pageControl.WithRelativeWidth(_accountLinksContainer, 1f),
                _pageControl.WithRelativeHeight(_accountLinksContainer, 0.08f),

                // Fix of cards shifting to the right.
                _accountLinks.WithRelativeWidth(_accountLinksContainer, 1f),

                _dueOrScheduledDateLabel.WithRelativeWidth(_accountLinksContainer, 1f),
                _cardLinks.WithRelativeWidth(_dashboardLayout, 1f),

                _accountNotificationView.WithRelativeWidth(_accountLinksContainer, 1f),
                _accountNotificationView.WithRelativeHeight(_accountLinksContainer, 0.25f),

                _topHalfBgView.WithRelativeWidth(_accountLinksContainer, 1f),
                _topHalfBgView.WithRelativeHeight(_accountLinksContainer, 0.5f),

                _belowCarouselBgView.WithRelativeWidth(_accountLinksContainer, 1f),
                _belowCarouselBgView.WithRelativeHeight(_accountLinksContainer, 0.5f),

                _progressBarContainer.WithRelativeWidth(_dashboardLayout, 1f),
                _paymentsRemainingLabel.WithRelativeWidth(_dashboardLayout, 1f)

                );
        }

        /// <summary>
        /// Most targets read through vm.SelectedItem, so they refresh together whenever that item
        /// changes; the carousel's SelectionIndex is bound to SelectedIndex, which Scrolled also
        /// writes.
        /// </summary>
        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<DashboardTabViewController, DashboardTabViewModel>();

            // The carousel's cards come from Cards, and its selection follows SelectedIndex.
            set.Bind(_accountLinks).For(v => v.ItemsSource).To(vm => vm.Cards);
            set.Bind(_accountLinks).For(v => v.SelectionIndex).To(vm => vm.SelectedIndex);
            // The view shows the notice, and hides while there is none or once it is closed.
            set.Bind(_accountNotificationView).For(v => v.DataContext).To(vm => vm.AccountNotificationItem);
            set.Bind(_paymentsRemainingLabel).For(v => v.Text).To(vm => vm.PaymentsRemainingText);
            // The label shows only while the selected card's IsPaymentRemainingVisible is true.
            set.Bind(_paymentsRemainingLabel).For(v => v.Visible()).To(vm => vm.SelectedItem.IsPaymentRemainingVisible);

            // The carousel and the top backdrop both take the selected vehicle's large image URL;
            // the backdrop, a plain UIView, is bound through the string-named BackgroundImage
            // target.
            set.Bind(_accountLinks).For(v => v.BackgroundImage).To(vm => vm.SelectedItem.VehicleInformation.ImageInformation.LargeSizeUrl);
            set.Bind(_accountLinks).For(v => v.HasBackgroundImage).To(vm => vm.SelectedItem.HasVehicleImage);
            set.Bind(_accountLinks).For(v => v.SelectedItemUpdatedFromAnotherScreen).To(vm => vm.SelectedAccountUpdatedFromAnotherScreen);

            set.Bind(_topHalfBgView).For("BackgroundImage").To(vm => vm.SelectedItem.VehicleInformation.ImageInformation.LargeSizeUrl);
            // InverseBool flips the flag, so the backdrop is hidden when the selected card has no
            // vehicle image and shown when it has one.
            set.Bind(_topHalfBgView).For(v => v.Hidden).To(vm => vm.SelectedItem.HasVehicleImage).WithConversion("InverseBool");

            set.Bind(_provideFeedbackButton).For(v => v.Title).To(vm => vm.ProvideFeedbackText);
            set.Bind(_provideFeedbackButton).For(v => v.ClickCommand).To(vm => vm.AlwaysOnFeedbackSurveyCommand);
            // The feedback button shows only while CanShowFeedbackButton is true.
            set.Bind(_provideFeedbackButton).For(v => v.Visible).To(vm => vm.CanShowFeedbackButton);

            // The call-to-action's button command, text and visibility come from vm.ZalvaVexCta,
            // but its image is the selected card's Icon.
            set.Bind(_zalvaVexCtaView.RewardsCtaButton).For(v => v.ClickCommand).To(vm => vm.ZalvaVexCta.GoToRewardsCommand);
            set.Bind(_zalvaVexCtaView.RewardsCtaDescription).For(v => v.Text).To(vm => vm.ZalvaVexCta.TitleText);
            set.Bind(_zalvaVexCtaView.RewardsCtaImage).For(v => v.Image).To(vm => vm.SelectedItem.Icon);

            set.Bind(_dueOrScheduledDateLabel).For(v => v.Text).To(vm => vm.SelectedItem.DueOrScheduledDateText);
            // The links list is refilled from the selected card's AccountLinks, and the whole list
            // shows only while IsAccountLinksVisible is true.
            set.Bind(_cardLinksSource).For(v => v.ItemsSource).To(vm => vm.SelectedItem.AccountLinks);
            set.Bind(_cardLinksSource).For(v => v.SelectionChangedCommand).To(vm => vm.AccountLinkSelected);
            set.Bind(_cardLinks).For(v => v.Visible()).To(vm => vm.SelectedItem.IsAccountLinksVisible);
            set.Bind(_zalvaVexCtaView).For(v => v.Visible).To(vm => vm.ZalvaVexCta.Visible);

            set.Bind(_groundedRemainingPayment).For(v => v.Text).To(vm => vm.SelectedItem.RemainingBalance);
            // _belowCarouselBgView is hidden whenever IsTodayAnonSchedule is true.
            set.Bind(_belowCarouselBgView).For(v => v.Hidden).To(vm => vm.IsTodayAnonSchedule);
            set.Bind(_DCLADisclaimerLabel).For(v => v.Text).To(vm => vm.DCLADisclaimer);
            set.Bind(_DCLADisclaimerLabel).For(v => v.Visible()).To(vm => vm.IsFineDisclaimerVisible);

            // The payment button's command and title come from the selected card, so each card
            // supplies its own MakePaymentCommand; the payoff button's command and visibility come
            // from the view model itself.
            set.Bind(_paymentButtonContainer.MakePaymentButton)
                .For(v => v.ClickCommand)
                .To(vm => vm.SelectedItem.MakePaymentCommand);
            set.Bind(_paymentButtonContainer.MakePaymentButton).For(v => v.Title).To(vm => vm.SelectedItem.PaymentButtonText);
            set.Bind(_paymentButtonContainer.RequestPayoffButton)
                .For(v => v.ClickCommand)
                .To(vm => vm.RequestPayoffCommand);
            set.Bind(_paymentButtonContainer.RequestPayoffButton)
                .For(v => v.Visible)
                .To(vm => vm.ShowPayoffButton);
            // The balance view is bound twice to RemainingBalance: once for plain Text above and
            // here for attributed text through the AnnotatedTextValueToString converter.
            set.Bind(_groundedRemainingPayment)
                .For(v => v.NSAttributedText)
                .To(vm => vm.SelectedItem.RemainingBalance)
                .WithConversion("AnnotatedTextValueToString");

            // The progress bar stack is filled from the remaining share through the named
            // converter.
            set.Bind(_progressBarContainer).For(BindingConstants.Progress).To(vm => vm.SelectedItem.Account.RemainingPaymentsPercentage).WithConversion("ProgressBarXamarGff");

            set.Apply();
            // After Apply, the carousel's Source is also set as its UIKit data source.
            _accountLinks.DataSource = _accountLinks.Source;

            // Both scroll views report to this controller; the Export on Scrolled maps their
            // scrollViewDidScroll: message to that method.
            ScrollView.Delegate = this;
            _accountLinks.Delegate = this;
        }

        /// <summary>
        /// Runs when either the outer ScrollView or the carousel scrolls, and reads only the
        /// carousel's offset.
        /// </summary>
        [Export("scrollViewDidScroll:")]
        public void Scrolled(UIScrollView scrollView)
        {
            // One card is taken to span 0.8667 of the carousel's width; for a width of 375 that is
            // 325.01, which truncates to 325.
            var accountLinkItemWidth = _accountLinks.Frame.Width * 0.8667f;

            // Before layout the width truncates to 0, and the integer division and remainder below
            // would then throw DivideByZeroException.
            if ((int)accountLinkItemWidth == 0)
            {
                return;
            }

            // Integer division truncates, so any offset within a card maps to that card: an offset
            // of 400 with a width of 325 gives page 1.
            _pageControl.CurrentPage = (int)_accountLinks.ContentOffset.X / (int)accountLinkItemWidth;

            // The selection changes only when the offset is an exact multiple of the card width:
            // 650 gives 650 % 325 == 0 and selects index 2, while 660 leaves the selection
            // unchanged.
            if ((int)_accountLinks.ContentOffset.X % (int)accountLinkItemWidth == 0)
            {
                ViewModel.SelectedIndex = (int)_pageControl.CurrentPage;
            }
        }
    }
}
