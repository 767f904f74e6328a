/*
 * Base controller for the app's screens. ViewWillAppear builds the screen once, in this order:
 * CreateView, CreateConstraints, CreateBindings, the notifications container, then event wiring.
 * On every appearance it may start the inactivity timer and a live chat session. The right bar
 * shows a trash button, a chat button, both or none, depending on the QA-run flag and on whether
 * both the screen and the configuration allow chat. Keyboard, tap and notification-count events
 * animate constraint changes, view model interactions are answered with alerts, and an overlay
 * spinner marks busy states.
 */
using System;
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Attributes;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Managers;
using PrisaLix.Mobile.Core.Managers.DataPresistence;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utilities;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Models.Helpers;
using WelraRa.Infrastructure.Extensions;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    [MvxRootPresentation(WrapInNavigationController = false)]
    public abstract partial class BaseViewController<TViewModel> : MvxViewController<TViewModel>
        where TViewModel : class, IMvxViewModel, IBaseViewModel
    {
        /// <summary>
        /// Shared duration in seconds for the keyboard, notification and footer animations.
        /// </summary>
        protected const float AnimationDuration = 0.25f;

        /// <summary>
        /// Both chat buttons route taps to ChatButtonTapped. The badge variant differs only in its
        /// image.
        /// </summary>
        protected readonly UIBarButtonItem ChatButton = new UIBarButtonItem(UIImage.FromBundle(Themes.ImageFileNames.ChatIcon),
            UIBarButtonItemStyle.Plain, ChatButtonTapped) { AccessibilityLabel = TextConstants.ButtonText_ChatWithUs };

        protected readonly UIBarButtonItem ChatWithBadgeButton = new UIBarButtonItem(UIImage.FromBundle(Themes.ImageFileNames.ChatBadgeIcon),
            UIBarButtonItemStyle.Plain, ChatButtonTapped) { AccessibilityLabel = TextConstants.ButtonText_ChatWithUs };

        /// <summary>
        /// The close, back and trash buttons are created with no handler here.
        /// </summary>
        protected readonly UIBarButtonItem CloseNavButton = new UIBarButtonItem(UIImage.FromBundle(ImageConstants.CloseXIcon),
            UIBarButtonItemStyle.Plain, null);

        protected readonly UIBarButtonItem BlueCloseNavButton = new UIBarButtonItem(UIImage.FromBundle(ImageConstants.BlueCloseXIcon),
            UIBarButtonItemStyle.Plain, null);

        protected readonly UIBarButtonItem BackNavButton = new UIBarButtonItem(UIImage.FromBundle(ImageConstants.CaratIcon),
            UIBarButtonItemStyle.Plain, null);

        protected readonly UIBarButtonItem BlueBackNavButton = new UIBarButtonItem(UIImage.FromBundle(ImageConstants.BlueCaratIcon),
            UIBarButtonItemStyle.Plain, null);

        /// <summary>
        /// Built in the constructor because its target is this controller. It wraps the static
        /// spinner, and that spinner is shared by every controller of the same closed generic type.
        /// </summary>
        protected readonly UIBarButtonItem ChatSpinnerButton;
        protected readonly UIBarButtonItem TrashButton = new UIBarButtonItem(UIImage.FromBundle(ImageConstants.TrashIcon),
            UIBarButtonItemStyle.Plain, null);

        private static UIActivityIndicatorView _chatSpinnerView = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray);
        private UIView _loadingOverlayContainer;
        private UIActivityIndicatorView _loadingIndicator;
        /// <summary>
        /// Top and bottom pins of whichever outermost container CreateConstraints chose.
        /// WillShowKeyboard turns the bottom pin off, and SetHeaderContainerConstraint replaces the
        /// top pin.
        /// </summary>
        private FluentLayout _outermostContainerTopConstraint;
        private FluentLayout _outermostContainerBottomConstraint;
        private FluentLayout _footerHeightConstraint;
        /// <summary>
        /// Height of FooterKeyboardContainer. It is rebuilt to the keyboard's height on show and to
        /// 0 on hide, and the previous constraint is deactivated each time.
        /// </summary>
        private FluentLayout _footerKeyboardHeightConstraint;
        private FluentLayout _staticNotificationViewHeightConstraint;
        /// <summary>
        /// The closed set holds one zero-height constraint and the opened set starts empty. The two
        /// Set…Constraints methods keep only one set active at a time.
        /// </summary>
        private List<FluentLayout> _closedNotificationContainerConstraints;
        private List<FluentLayout> _openedNotificationConstraints;
        private UITapGestureRecognizer _viewTapGestureRecognizer;
        private NSObject _keyboardShowNotification;
        private NSObject _keyboardHideNotification;
        /// <summary>
        /// Guards the one-time build in ViewWillAppear, so a screen that reappears is not built a
        /// second time.
        /// </summary>
        private bool _viewLoaded;
        private bool _isBusy;
        /// <summary>
        /// Read once from configuration in the constructor. When it is false, LiveChatIconVisible
        /// returns early, no chat session starts, and the chat button never shows.
        /// </summary>
        private readonly bool _liveChatSdkIsInitialized;

        private IMvxInteraction<CancelAlertQuestion> _cancelInteraction;
        private IMvxInteraction<CancelConfirmAlertQuestion> _confirmInteraction;

        protected abstract bool ScreenDisplaysLiveChatIcon { get; }

        protected UIScrollView MainScrollView { get; set; }
        protected StackView MainContainerView { private get; set; }
        protected StackView HeaderContainer { private get; set; }
        protected UIView StaticNotificationView { private get; set; }
        protected LabelWithLeftIcon StaticNotificationLabel { private get; set; }
        protected UIView MainContentArea { private get; set; }
        protected UIView FooterContainer { private get; set; }
        protected UIView FooterKeyboardContainer { private get; set; }
        protected NotificationsContainerView NotificationsContainerView { private get; set; }
        protected UIImageView LogoImageView { private get; set; }
        protected UIView LogoContainerView { private get; set; }

        /// <summary>
        /// Return true to get a tap recognizer on the whole view. WireUpEvents adds it, and it
        /// calls OnViewTap.
        /// </summary>
        protected virtual bool DetectViewTap => false;

        /// <summary>
        /// Only applicable if "DetectViewTap" is also true
        /// </summary>
        protected virtual bool HideKeyboardOnViewTap => true;

        /// <summary>
        /// Return true so that WireUpEvents observes keyboard show and hide and resizes the footer
        /// spacer.
        /// </summary>
        protected virtual bool DetectKeyboardAppearance => false;

        protected virtual bool UseDarkStatusBar => false;

        protected virtual bool UseScrollViewForEntireView => false;

        /// <summary>
        /// True when the scroll view's bottom edge lies below the container's bottom edge, and
        /// false while either view is null. Example: a scroll view ending at 800 and a container
        /// ending at 600 give true.
        /// </summary>
        protected bool ForceContentToEntireHeight => MainScrollView != null && MainContainerView != null && MainScrollView.Frame.GetMaxY() > MainContainerView.Frame.GetMaxY();

        public bool IsBusy
        {
            get => _isBusy;
            // Setting this shows or removes the non-blocking spinner overlay.
            set
            {
                _isBusy = value;
                ShowHideLoadingIndicator(value);
            }
        }

        /// <summary>
        /// Reads the QA-run flag from the resolved persistence manager. The cast requires that
        /// exact concrete type to be registered.
        /// </summary>
        protected bool DeleteIconVisible { get => ((DataPresistenceManager)Mvx.Resolve<IDataPresistenceManager>()).IsQARunning; }
                      
        public bool LiveChatIconVisible
        {
            // The right buttons are recomputed from ScreenDisplaysLiveChatIcon, the configuration
            // and the QA flag rather than from the value set. With live chat configured, either
            // branch ends in the same refresh.
            set
            {
                if (_liveChatSdkIsInitialized == false)
                    return;

                if (Core.Managers.SessionManager.LiveChatContinuationRequested)
                {
                    SetOrUpdateRightNavigationButtons();
                    return;
                }

                SetOrUpdateRightNavigationButtons();
            }
        }

        public bool UseLiveChatWithBadge
        {
            // Any set refreshes the right bar buttons.
            set => SetOrUpdateRightNavigationButtons();
        }

        public bool IsLiveChatTokenRefreshing
        {
            // The spinner shows while the token refreshes, and the chat icon is marked hidden. The
            // LiveChatIconVisible set refreshes the right buttons either way.
            set
            {
                ShowHideLoadingIndicator(value);
                LiveChatIconVisible = value == false;
            }
        }

        public IMvxInteraction<CancelAlertQuestion> CancelInteraction
        {
            // Detaches the handler from the previous interaction first, so rebinding does not
            // answer a question twice. The value must not be null, because the handler is attached
            // to it straight away.
            set
            {
                if (_cancelInteraction != null)
                    _cancelInteraction.Requested -= OnCancelAlertInteractionRequested;

                _cancelInteraction = value;
                _cancelInteraction.Requested += OnCancelAlertInteractionRequested;
            }
        }

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmInteraction
        {
            set
            {
                if (_confirmInteraction != null)
                    _confirmInteraction.Requested -= OnConfirmAlertInteractionRequested;

                _confirmInteraction = value;
                _confirmInteraction.Requested += OnConfirmAlertInteractionRequested;
            }
        }

        /// <summary>
        /// The spinner button sends taps through the Objective-C selector OnChatButtonTapped: on
        /// this controller. The live chat flag is resolved once here, before any view exists.
        /// </summary>
        protected BaseViewController()
        {
            ChatSpinnerButton = new UIBarButtonItem(_chatSpinnerView)
            {
                Target = this,
                Action = new ObjCRuntime.Selector("OnChatButtonTapped:")
            };
            _liveChatSdkIsInitialized = ServiceContainer.Resolve<IConfigManager>().WelraRaLiveChatEnabled();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = UIColor.White;

            OverrideNavigationBar();
            // Ends any editing still active, which dismisses a keyboard that is left open.
            View.EndEditing(true);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // Runs only on the first appearance. CreateConstraints must follow CreateView, which
            // makes the views. WireUpEvents comes after CreateNotificationsContainer so its
            // NotificationsChanged handler can be attached.
            if (_viewLoaded == false)
            {
                CreateView();
                CreateConstraints();
                CreateBindings();
                CreateNotificationsContainer();
                WireUpEvents();
                _viewLoaded = true;
            }

            // A screen that needs a signed-in user starts the inactivity timer when none runs.
            if (ViewModel is Core.Utils.ILoginRequired screen && screen.ShouldStartInactivityTimer())
                (UIApplication.SharedApplication as TimerApplication)?.StartTimer();

            // Every appearance starts a new live chat session named after the concrete controller
            // type.
            if (_liveChatSdkIsInitialized)
                WelraRaService.Instance.StartNewLiveChatSession(screenName: GetType().Name, viewController: this);
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            // Refreshes the right buttons only when this controller is not the navigation
            // controller's direct child and the navigation stack has a top controller.
            if (!Equals(ParentViewController, NavigationController) && NavigationController?.TopViewController != null)
                SetOrUpdateRightNavigationButtons();

            // Looks for a SubMenuBarView whose superview is the key window itself.
            var superView = UIApplication.SharedApplication.KeyWindow?.FindSubView(s => s.GetType() == typeof(SubMenuBarView) && s.Superview.GetType() == typeof(UIWindow));

            // The workflow handlers for the three live chat properties are removed only when chat
            // is initialised and no such sub-menu bar is on screen.
            if (Mvx.Resolve<IStorageUtility>().WelraRaChatInitialized() && superView == null)
            {
                WorkflowVariableHelper.RemoveWorkflowVariableChangeHandler<bool>(nameof(LiveChatIconVisible));
                WorkflowVariableHelper.RemoveWorkflowVariableChangeHandler<bool>(nameof(IsLiveChatTokenRefreshing));
                WorkflowVariableHelper.RemoveWorkflowVariableChangeHandler<bool>(nameof(UseLiveChatWithBadge));
            }
        }

        public override void ViewDidLayoutSubviews()
        {
            base.ViewDidLayoutSubviews();
        }

        /// <summary>
        /// The handler returns at the first await. The answer is written to the question object
        /// only when the alert closes.
        /// </summary>
        public async void OnCancelAlertInteractionRequested(object sender, MvxValueEventArgs<CancelAlertQuestion> eventArgs)
        {
            var cancelAlertQuestion = eventArgs.Value;
            cancelAlertQuestion.Answer = await DisplayCancelAlert(cancelAlertQuestion.Message);
        }

        public async void OnConfirmAlertInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            var cancelConfirmAlertQuestion = eventArgs.Value;
            // A true result from the alert becomes Confirm, and false becomes CANCEL.
            cancelConfirmAlertQuestion.SetAnswer(await DisplayConfirmCancelAlert(cancelConfirmAlertQuestion.Question, cancelConfirmAlertQuestion.Message) ? DialogOptionResult.Confirm : DialogOptionResult.CANCEL);
        }

        public void SetBackgroundColor(UIColor color) => View.BackgroundColor = color;

        protected void SetLeftNavigationButtonForClose()
        {
            NavigationItem.SetLeftBarButtonItem(CloseNavButton, false);
        }

        protected void SetLeftBlueNavigationButtonForClose()
        {
            NavigationItem.SetLeftBarButtonItem(BlueCloseNavButton, false);
        }

        protected void SetLeftNavigationButtonForBack()
        {
            NavigationItem.SetLeftBarButtonItem(BackNavButton, false);
        }

        protected void SetLeftBlueNavigationButtonForBack()
        {
            NavigationItem.SetLeftBarButtonItem(BlueBackNavButton, false);
        }

        /// <summary>
        /// Four cases. With neither flag set, the right button is cleared. With both set, trash and
        /// chat are shown in that array order. With one set, only that button is shown. Example: a
        /// confirmation screen (chat sealed off) during a QA run shows only trash.
        /// </summary>
        protected void SetOrUpdateRightNavigationButtons()
        {
            var liveChatIconVisible = ScreenDisplaysLiveChatIcon && _liveChatSdkIsInitialized;

            if (!DeleteIconVisible && !liveChatIconVisible)
            {
                NavigationItem.SetRightBarButtonItem(null, false);
                return;
            }

            if (DeleteIconVisible && liveChatIconVisible)
                NavigationItem.SetRightBarButtonItems(new[] {TrashButton, ChatButton}, false);
            else
                NavigationItem.SetRightBarButtonItem(DeleteIconVisible ? TrashButton : ChatButton, false);
        }

        protected void SetPageTitleFromString(string title)
        {
            NavigationItem.Title = title;
        }

        /// <summary>
        /// Requires ViewModel to be set. Its Title becomes the controller's Title before
        /// SetPageTitle runs, so overrides of SetPageTitle can read Title.
        /// </summary>
        protected virtual void CreateView()
        {
            StartCheckingForAutomatedTestingRequest();
            StartCheckingForSafetyAlertRequest();
            Title = ViewModel.Title;
            SetPageTitle();
        }

        protected void CreateElementIds()
        {
            this.SetViewElementId(MainScrollView, ElementIdentifiers.BaseViewControllerScrollView);
            this.SetViewElementId(MainContainerView, ElementIdentifiers.BaseViewControllerContainerView);
            this.SetViewElementId(HeaderContainer, ElementIdentifiers.BaseViewControllerHeaderContainer);
            this.SetViewElementId(StaticNotificationView, ElementIdentifiers.BaseViewControllerStaticNotificationView);
            this.SetViewElementId(StaticNotificationLabel, ElementIdentifiers.BaseViewControllerStaticNotificationLabel);
            this.SetViewElementId(MainContentArea, ElementIdentifiers.BaseViewControllerMainContentArea);
            this.SetViewElementId(FooterContainer, ElementIdentifiers.BaseViewControllerFooterContainer);
            this.SetViewElementId(FooterKeyboardContainer, ElementIdentifiers.BaseViewControllerFooterKeyboardContainer);
            this.SetViewElementId(NotificationsContainerView, ElementIdentifiers.BaseViewControllerNotificationsContainerView);
        }

        protected virtual void CreateConstraints()
        {
            View.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            // In scroll-view mode the keyboard-friendly scroll view is pinned. Otherwise
            // MainContainerView is used, and it is created only when a subclass has not set it.
            var containerViewToUse = UseScrollViewForEntireView ? (UIView)KeyboardFriendlyScrollView : MainContainerView ??= CreateMainContainerView();

            // Left edge and width follow View. The top and bottom pins are kept in fields so they
            // can be switched later.
            View.AddConstraints(containerViewToUse.AtLeftOf(View), containerViewToUse.WithSameWidth(View));
            _outermostContainerTopConstraint = containerViewToUse.AtTopOf(View);
            _outermostContainerBottomConstraint = containerViewToUse.AtBottomOf(View);

            View.AddConstraints(_outermostContainerTopConstraint, _outermostContainerBottomConstraint);
            
            containerViewToUse.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
        }

        protected void AddViewsToHeaderStack()
        {
            // Without a header nothing happens. Otherwise the header's arranged views are replaced
            // by the static notification view alone.
            if (HeaderContainer == null)
                return;

            HeaderContainer.ArrangedSubviews = new[] { StaticNotificationView };
        }

        protected void OverrideNavigationBar()
        {
            // Runs only when a header exists. Empty background and shadow images remove the bar's
            // backdrop and hairline.
            if (HeaderContainer == null)
                return;

            var navigationBar = NavigationController.NavigationBar;
            navigationBar.SetBackgroundImage(new UIImage(), UIBarMetrics.Default);
            navigationBar.ShadowImage = new UIImage();
            // A translucent bar lets content extend under it, which the full-view scroll mode
            // relies on.
            navigationBar.Translucent = UseScrollViewForEntireView;
        }

        protected void SetHeaderContainerConstraint()
        {
            // Does nothing until CreateConstraints has stored a top pin.
            if (_outermostContainerTopConstraint == null)
                return;

            // The old pin is deactivated before the header constraints go in, so the container is
            // not held to View's top and to the header at once.
            _outermostContainerTopConstraint.Active = false;
            _outermostContainerTopConstraint = null;

            // Header height is the navigation bar's bottom edge in scroll mode, and the top
            // safe-area inset otherwise. Example: a bar ending at y 91 gives a 91-point header.
            var heightOfHeaderContainerView = (UseScrollViewForEntireView ? NavigationController.NavigationBar.Frame.GetMaxY() : View.SafeAreaInsets.Top);
            View.AddConstraints(HeaderContainer.AtTopOf(View), HeaderContainer.WithSameWidth(View), HeaderContainer.WithHeight(heightOfHeaderContainerView));

            // In scroll mode the header sits above MainScrollView. Otherwise MainContainerView
            // sits below the header.
            if (UseScrollViewForEntireView)
                _outermostContainerTopConstraint = HeaderContainer.Above(MainScrollView); 
            else
                _outermostContainerTopConstraint = MainContainerView.Below(HeaderContainer);

            View.AddConstraints(_outermostContainerTopConstraint);
        }

        protected virtual void CreateBindings()
        {
            CreateStaticNotificationBindings();
        }

        protected void ShowHideLoadingIndicator(bool show, bool blocking = false)
        {
            // The overlay and its spinner are created on the first show and reused afterwards.
            // Hiding before any show does nothing, because of the null checks.
            if (show)
            {
                if (_loadingOverlayContainer == null)
                {
                    _loadingOverlayContainer = new UIView(View.Bounds)
                    {
                        AutoresizingMask = UIViewAutoresizing.FlexibleDimensions,
                        BackgroundColor = UIColor.Clear
                    };
                    _loadingIndicator = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray)
                    {
                        Center = _loadingOverlayContainer.Center,
                        AutoresizingMask = UIViewAutoresizing.FlexibleMargins
                    };
                    _loadingOverlayContainer.AddSubview(_loadingIndicator);
                }

                // A blocking overlay takes touches and dims the screen with 30% black. A
                // non-blocking one is clear and lets touches pass through.
                _loadingOverlayContainer.UserInteractionEnabled = blocking;
                _loadingOverlayContainer.BackgroundColor = blocking ? UIColor.Black.ColorWithAlpha(0.3f) : UIColor.Clear;
                // Adding the overlay again brings it to the front of View on every show.
                View.AddSubview(_loadingOverlayContainer);
                _loadingIndicator.StartAnimating();
            }
            else
            {
                _loadingIndicator?.StopAnimating();
                _loadingOverlayContainer?.RemoveFromSuperview();
            }
        }

        protected void WireUpEvents()
        {
            // Each hook is conditional, and UnwireEvents undoes the same three.
            if (NotificationsContainerView != null)
                NotificationsContainerView.NotificationsChanged += NotificationsContainerView_NotificationsChanged;

            if (DetectKeyboardAppearance)
            {
                // The observer tokens are kept so UnwireEvents can dispose them, which stops the
                // callbacks.
                _keyboardShowNotification = UIKeyboard.Notifications.ObserveWillShow(WillShowKeyboard);
                _keyboardHideNotification = UIKeyboard.Notifications.ObserveWillHide(WillHideKeyboard);
            }

            if (DetectViewTap)
            {
                _viewTapGestureRecognizer = new UITapGestureRecognizer(OnViewTap);
                View?.AddGestureRecognizer(_viewTapGestureRecognizer);
            }
        }

        protected virtual void SetPageTitle()
        {
        }

        protected void UnwireEvents()
        {
            if (NotificationsContainerView != null)
                NotificationsContainerView.NotificationsChanged -= NotificationsContainerView_NotificationsChanged;

            if (_keyboardShowNotification != null)
            {
                _keyboardShowNotification.Dispose();
                _keyboardShowNotification = null;
            }

            if (_keyboardHideNotification != null)
            {
                _keyboardHideNotification.Dispose();
                _keyboardHideNotification = null;
            }

            if (_viewTapGestureRecognizer != null)
            {
                _viewTapGestureRecognizer.Dispose();
                _viewTapGestureRecognizer = null;
            }
        }

        private void WillShowKeyboard(object sender, UIKeyboardEventArgs e)
        {
            // Reacts only when the first responder is exactly a BaseTextbox or PasswordTextbox.
            // Subclasses of either are ignored because the exact types are compared.
            var focusedField = View.FindFirstResponder();
            if (focusedField == null || (focusedField.GetType() != typeof(BaseTextbox) && focusedField.GetType() != typeof(PasswordTextbox)))
                return;

            var keyboardFrame = e.FrameEnd;
            if (_footerKeyboardHeightConstraint != null)
                _footerKeyboardHeightConstraint.Active = false;

            // The footer spacer takes the keyboard's end height, for example 336 points. The
            // bottom pin is released so the container is no longer held to View's bottom while the
            // spacer is in place.
            _footerKeyboardHeightConstraint = FooterKeyboardContainer.WithHeight(keyboardFrame.Height);
            _outermostContainerBottomConstraint.Active = false;

            // Adding the constraint and running layout inside the block animates the change over
            // 0.25 seconds.
            UIView.Animate(AnimationDuration, () =>
            {
                View.AddConstraints(_footerKeyboardHeightConstraint);
                ScrollFieldIntoView(focusedField);
                View.LayoutIfNeeded();
            });
        }

        private void WillHideKeyboard(object sender, UIKeyboardEventArgs e)
        {
            var focusedField = View.FindFirstResponder();
            if (focusedField == null || (focusedField.GetType() != typeof(BaseTextbox) && focusedField.GetType() != typeof(PasswordTextbox)))
                return;

            if (_footerKeyboardHeightConstraint != null)
                _footerKeyboardHeightConstraint.Active = false;

            // Returns the spacer to zero height and restores the bottom pin.
            _footerKeyboardHeightConstraint = FooterKeyboardContainer.WithHeight(0);
            _outermostContainerBottomConstraint.Active = true;

            UIView.Animate(AnimationDuration, () =>
            {
                View.AddConstraints(_footerKeyboardHeightConstraint);
                View.LayoutIfNeeded();
            });
        }

        private void ScrollFieldIntoView(UIView focusedField)
        {
            if (focusedField == null)
                return;

            // Converts the field's bottom-left corner into View's coordinates.
            var maxFieldY = focusedField.ConvertPointToView(new CGPoint(0, focusedField.Bounds.GetMaxY()), View);

            // Scrolls only when that corner lies outside View and a scroll view exists. The
            // field's top is then placed at the scroll view's top, without animation.
            if (!View.PointInside(maxFieldY, null) && MainScrollView != null)
            {
                var point = focusedField.ConvertPointToView(CGPoint.Empty, MainScrollView);
                MainScrollView.SetContentOffset(new CGPoint(0, point.Y), false);
            }
        }

        protected void SetNotificationsContainerConstraintsToNonEmpty()
        {
            // Deactivates before activating, so the closed and opened sets are never active
            // together.
            if (_closedNotificationContainerConstraints != null)
                _closedNotificationContainerConstraints.ForEach(x => x.Active = false);

            if (_openedNotificationConstraints != null)
                _openedNotificationConstraints.ForEach(x => x.Active = true);
        }

        protected void SetNotificationsContainerConstraintsToEmpty()
        {
            // Same order reversed: the opened set goes off before the zero-height set comes back
            // on.
            if (_openedNotificationConstraints != null)
                _openedNotificationConstraints.ForEach(x => x.Active = false);

            if (_closedNotificationContainerConstraints != null)
                _closedNotificationContainerConstraints.ForEach(x => x.Active = true);
        }

        /// <summary>
        /// count is the new number of notifications. Any positive count opens the container, and
        /// zero closes it, animated over 0.25 seconds.
        /// </summary>
        private void NotificationsContainerView_NotificationsChanged(object sender, int count)
        {
            UIView.Animate(AnimationDuration, () =>
            {
                if (count > 0)
                    SetNotificationsContainerConstraintsToNonEmpty();
                else
                    SetNotificationsContainerConstraintsToEmpty();

                View.LayoutIfNeeded();
            });
        }

        /// <summary>
        /// The stack of the view model's notifications, over the top of the screen's content;
        /// closed to no height while it is empty.
        /// </summary>
        private void CreateNotificationsContainer()
        {
            NotificationsContainerView = new NotificationsContainerView { TranslatesAutoresizingMaskIntoConstraints = false };
            View.AddSubview(NotificationsContainerView);
            // Pinned below the top safe-area inset as read at the moment this runs, with View's
            // left edge and width.
            View.AddConstraints(NotificationsContainerView.AtTopOf(View, View.SafeAreaInsets.Top), NotificationsContainerView.AtLeftOf(View), NotificationsContainerView.WithSameWidth(View));
            // Starts closed. Because the opened set is empty, opening only removes the zero height
            // and the container takes its content's size.
            _closedNotificationContainerConstraints = new List<FluentLayout> { NotificationsContainerView.Height().EqualTo(0) };
            _openedNotificationConstraints = new List<FluentLayout>();
            View.AddConstraints(_closedNotificationContainerConstraints.ToArray());
            this.SetViewElementId(NotificationsContainerView, ElementIdentifiers.BaseViewControllerNotificationsContainerView);
            NotificationsContainerView.ViewModel = ViewModel;
        }

        private void CreateStaticNotificationConstraints()
        {
            if (StaticNotificationView == null)
                return;

            // Height equals the status bar height but is added inactive. The width follows the
            // view's superview, which must already exist.
            _staticNotificationViewHeightConstraint = StaticNotificationView.WithHeight(Utilities.AppContext.StatusBarHeight);
            View.AddConstraints(StaticNotificationView.WithSameWidth(StaticNotificationView.Superview), _staticNotificationViewHeightConstraint);

            _staticNotificationViewHeightConstraint.Active = false;
        }

        private void CreateStaticNotificationBindings()
        {
            if (StaticNotificationView == null)
                return;

            // The label shows the static notification's message, and the view is hidden while that
            // message is empty, through IsEmptyConverter.
            var bindingSet = this.CreateBindingSet<BaseViewController<TViewModel>, TViewModel>();
            bindingSet.Bind(StaticNotificationLabel).For("Text").To(vm => vm.StaticNotification.Message);
            bindingSet.Bind(StaticNotificationView).For(x => x.Hidden).To(vm => vm.StaticNotification.Message).WithConversion("IsEmptyConverter");
            bindingSet.Apply();
        }

        protected void ToggleFooter(bool animate = true)
        {
            // Does nothing without an expandable footer. The ExpandableFooterExpanded value drives
            // both the button update and the expand or collapse, and that step runs inside a
            // 0.25-second animation when animate is true.
            var footer = ExpandableFooter;
            var button = ToggleFooterButton;

            if (footer == null)
                return;

            var expanded = ExpandableFooterExpanded;
            ExpandCollapseFooterWithButton(button, expanded);

            if (animate)
            {
                UIView.Animate(AnimationDuration, () =>
                {
                    ExpandCollapseFooter(expanded, animate);
                    View.LayoutIfNeeded();
                });
            }
            else
            {
                ExpandCollapseFooter(expanded, animate);
            }
        }

        protected void ExpandCollapseFooter(bool expand, bool animate)
        {
            // Expanding swaps the collapsed height constraint for the expanded one and sizes the
            // content to ExpandableFooterHeight. That size is animated or added directly.
            if (expand)
            {
                ExpandableFooterHeightConstraint.Active = false;
                ExpandableFooterExpandedConstraint.Active = true;
                ExpandableFooter.Expanded = true;

                if (animate)
                {
                    // Child layout is set to NoLayout around the animated height change and
                    // restored to ImmediateLayout afterwards.
                    ExpandableFooter.ChildLayoutStlye = LayoutStyle.NoLayout;
                    var contentHeight = ExpandableFooterContent.WithHeight(ExpandableFooterHeight);
                    contentHeight.AnimateExecute(AnimationDuration, 2);
                    ExpandableFooter.ChildLayoutStlye = LayoutStyle.ImmediateLayout;
                }
                else
                {
                    View.AddConstraints(ExpandableFooterContent.WithHeight(ExpandableFooterHeight));
                }
            }
            else
            {
                // Collapsing reverses the swap and takes the content height to 0.
                ExpandableFooter.Expanded = false;
                ExpandableFooterHeightConstraint.Active = true;
                ExpandableFooterExpandedConstraint.Active = false;

                if (animate)
                    ExpandableFooterContentHeightConstraint.AnimateExecute(AnimationDuration, 0);
                else
                    ExpandableFooterContentHeightConstraint.WithHeight(0);
            }
        }

        protected void ShowAlertMessage(string title, string message, UIAlertAction action1, UIAlertAction action2 = null)
        {
            // The first action is always added, and the second only when it is given.
            var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);
            alert.AddAction(action1);

            if(action2 != null)
                alert.AddAction(action2);

            PresentViewController(alert, true, null);
        }

        protected void OpenUrl(string url)
        {
            var openUrl = new NSUrl(url);

            // URLs the system reports it cannot open are ignored, with no message.
            if(UIApplication.SharedApplication.CanOpenUrl(openUrl))
                UIApplication.SharedApplication.OpenUrl(openUrl);
        }

        /// <summary>
        /// Handler for the view-wide tap from WireUpEvents. It closes the keyboard unless
        /// HideKeyboardOnViewTap is false.
        /// </summary>
        public virtual void OnViewTap(UITapGestureRecognizer recognizer)
        {
            if (HideKeyboardOnViewTap)
                HideKeywordsInScreen();
        }

        public void HideKeywordsInScreen()
        {
            // EndEditing(true) makes whatever in View holds focus resign it, which closes the
            // keyboard.
            View.EndEditing(true);
        }

        protected void CreateLogoView()
        {
            // Adds a 120×40 logo with a faint white shadow only when LogoContainerView has been
            // set.
            if (LogoContainerView != null)
            {
                LogoImageView = new UIImageView(new CGRect(0, 0, 120, 40))
                {
                    Image = UIImage.FromBundle(ImageConstants.DarkLogoIconName),
                    ContentMode = UIViewContentMode.ScaleAspectFill,
                    Opaque = false
                };

                LogoImageView.Layer.ShadowRadius = 2;
                LogoImageView.Layer.ShadowOpacity = 0.3f;
                LogoImageView.Layer.ShadowColor = UIColor.White.CGColor;

                LogoContainerView.AddSubview(LogoImageView);
            }
        }
    }
}
