/*
 * Styles the messaging library's shared appearance settings, adds a menu button and routes the
 * view model's confirmation requests to alerts. It then starts the chat half a second after each
 * appearance. CreateBindings writes the appearance values once per instance and subscribes to
 * resolve, urgent and clear-history requests. ViewWillAppear schedules a timer whose callback
 * turns off the back swipe, sets bar visibility and titles, and asks the view model to show the
 * chat. ViewDidDisappear cancels a pending timer and undoes the swipe and title changes.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Views.Base;
using LPMessaging;
using MvvmCross.Base;
using ObjCRuntime;
using Serilog;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using UIKit;
using Xamarin.Essentials;
using DeviceInformation = PrisaLix.Mobile.iOS.Util.DeviceInformation;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Hosts the WelraRa chat inside a modal navigation stack; the chat component itself is
    /// configured and shown by the view model once the view appears.
    /// </summary>
    public sealed class WelraRaMessagingViewController : ModalNavigationViewController<WelraRaMessagingViewModel>
    {
        /// <summary>
        /// Set after the first CreateBindings on this instance, so the appearance settings are
        /// written only once per controller.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Seconds between ViewWillAppear and starting the chat.
        /// </summary>
        private const double TIMER_FADE_SECS = 0.5;
        /// <summary>
        /// Kept so ViewDidDisappear can invalidate a timer that has not fired yet.
        /// </summary>
        private Foundation.NSTimer _timer;
        protected readonly UIBarButtonItem LiveMessageMenuMoreOptionsButton;

        protected sealed override bool ScreenDisplaysLiveChatIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WelraRaMessagingViewController()
        {
            // The menu button uses the same bundled image as the chat's navigation menu icon set
            // in CreateBindings, and it runs the options menu request when tapped.
            LiveMessageMenuMoreOptionsButton = new UIBarButtonItem(UIImage.FromBundle("MessagingMenu18x18"), UIBarButtonItemStyle.Plain, LiveMessageMenuMoreOptionsButton_Clicked);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewDidLoad() => base.ViewDidLoad();

        /// <summary>
        /// Creates binding for the view
        /// </summary>
        /// <remarks>
        /// Code is based off examples from https://developers.welrara.com/mobile-messaging-android-ios-display-the-view-controller.html
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
#pragma warning disable CS0618 // Type or member is obsolete
            if (!_initialized)
            {
                // Bubble colors, fonts and corner radii are written only when the message bubble
                // toggle is on; the text input, navigation bar and rich content styling below
                // apply either way.
                if (FeatureToggles.UseMessagingMessageBubbles)
                {
                    MessagingAppearanceConfig.Incoming.MessageBubble.BackgroundColor = IOSTheme.BrandingSecondary.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.Author.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.Author.TextColor = IOSTheme.AppTheme.DarkestNeutralColor.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.Text.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.Text.TextColor = IOSTheme.AppTheme.DarkestNeutralColor.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.Time.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.Time.TextColor = IOSTheme.AppTheme.DarkestNeutralColor.ToNative();
                    MessagingAppearanceConfig.Incoming.MessageBubble.CornerRadius = new nfloat(4.0);

                    // Outgoing bubbles get a background and fonts, but their text colors are not
                    // set here.
                    MessagingAppearanceConfig.Outgoing.MessageBubble.BackgroundColor = IOSTheme.BrandingPrimary.ToNative();
                    MessagingAppearanceConfig.Outgoing.MessageBubble.Text.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                    MessagingAppearanceConfig.Outgoing.MessageBubble.Author.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                    MessagingAppearanceConfig.Outgoing.MessageBubble.Time.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                    MessagingAppearanceConfig.Outgoing.MessageBubble.CornerRadius = new nfloat(4.0);
                }

                MessagingAppearanceConfig.TextInput.Text.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                MessagingAppearanceConfig.TextInput.Placeholder.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                MessagingAppearanceConfig.TextInput.NavigationBar.BackgroundColor = IOSTheme.AppTheme.BackgroundColor.ToNative();
                MessagingAppearanceConfig.TextInput.NavigationBar.TitleText.Font = IOSTheme.AppTheme.HeaderTextFont.ToNative();
                MessagingAppearanceConfig.TextInput.NavigationBar.TitleText.TextColor = IOSTheme.AppTheme.ContrastedTitleTextColor.ToNative();
                MessagingAppearanceConfig.TextInput.NavigationBar.MenuIcon = UIImage.FromBundle("MessagingMenu18x18");
                MessagingAppearanceConfig.MessageScreen.RichContent.RoundedButton.TitleLabel.Font = IOSTheme.AppTheme.BodyTextFont.ToNative();
                MessagingAppearanceConfig.MessageScreen.RichContent.RoundedButton.SelectableItems = false;
                MessagingAppearanceConfig.MessageScreen.BarTitle.Font = IOSTheme.AppTheme.HeaderTextFont.ToNative();
                MessagingAppearanceConfig.MessageScreen.BarTitle.TextColor = IOSTheme.AppTheme.ContrastedTitleTextColor.ToNative();
                _initialized = true;
            }
#pragma warning restore CS0618 // Type or member is obsolete

            // The menu button's title uses the body font in the primary brand color for its normal
            // state.
            LiveMessageMenuMoreOptionsButton.SetTitleTextAttributes(new UITextAttributes
            {
                Font = IOSTheme.AppTheme.BodyTextFont.ToNative(),
                TextColor = IOSTheme.BrandingPrimary.ToNative(),
            }, UIControlState.Normal);

            // Replaces any existing right bar items with this single button.
            NavigationItem.RightBarButtonItems = new[] { LiveMessageMenuMoreOptionsButton };

            // The options' questions: resolve and urgent come as interactions, clearing as a message.
            ViewModel.ConfirmResolvedInteraction.Requested += OnConfirmAlertInteractionRequested;
            ViewModel.ConfirmMarkUrgentInteraction.Requested += OnConfirmAlertInteractionRequested;
            // Wrapping the clear-history question in MvxValueEventArgs lets one handler serve all
            // three requests. The question carries a title, a message and the Clear button text,
            // and the user's answer goes to ConfirmClearHistory_OnUserResponse.
            ViewModel.SubscribeForMessage<ConfirmClearChatHistory>(message => OnConfirmAlertInteractionRequested(this, new MvxValueEventArgs<CancelConfirmAlertQuestion>(new CancelConfirmAlertQuestion(
                TextConstants.Text_WelraRa_ConfirmClearHistory_Title, TextConstants.Text_WelraRa_ConfirmClearHistory_Message, TextConstants.Alert_Button_Clear, ViewModel.ConfirmClearHistory_OnUserResponse))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // This overload schedules a single firing, and a new timer is created 0.5 seconds out
            // on every appearance.
            _timer = Foundation.NSTimer.CreateScheduledTimer(TIMER_FADE_SECS, StartAndShowLiveChatComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartAndShowLiveChatComponent(Foundation.NSTimer obj)
        {
            try
            {
                // When the navigation controller exposes the pop gesture, the back swipe is turned
                // off while the chat is open; ViewDidDisappear turns it back on.
                if (NavigationController.RespondsToSelector(new Selector("interactivePopGestureRecognizer")))
                {
                    NavigationController.InteractivePopGestureRecognizer.Enabled = false;
                }
                // The bubble toggle decides bar visibility: on hides the navigation bar and off
                // shows it, both without animation.
                if (FeatureToggles.UseMessagingMessageBubbles)
                {
                    NavigationController.SetNavigationBarHidden(true, false);
                }
                else
                {
                    NavigationController.SetNavigationBarHidden(false, false);
                }
                UIApplication.SharedApplication.SetStatusBarStyle(UIStatusBarStyle.LightContent, false);

                // Every controller in the stack gets a one-space title here; ViewDidDisappear
                // later sets two screen types to the cancel text.
                foreach (UIViewController uiViewController in NavigationController.ViewControllers)
                {
                    uiViewController.Title = " ";
                }
                // The returned task is not awaited, so the catch below only sees exceptions thrown
                // before the call's first asynchronous wait. The messaging service is resolved
                // from the MvvmCross container.
                ViewModel.ConfigureAndShowWelraRaChatAsync(DeviceInformation.USER_AGENT, DeviceInformation.DeviceInformationString, MvvmCross.Mvx.IoCProvider.Resolve<Core.Services.IWelraRaMessagingService>());
            }
            catch (Exception exception)
            {
                // Errors are logged and not rethrown from the timer callback.
                Log.Error(exception, "Error occurred when trying to start welrara view.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LiveMessageMenuMoreOptionsButton_Clicked(object sender, EventArgs e)
        {
            // The request runs on a thread-pool thread with a token that can never be cancelled,
            // and the tap handler returns without waiting for it.
            Task.Run(() => ViewModel.RequestOptionsMenuAsync(new CancellationToken()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewDidDisappear(bool animated)
        {
            // The cancel text is looked up once for the title loop below.
            string cancelText = ViewModel.ResourceProvider.GetString(nameof(AppResources.WelraRaSubtextCancel));
            // Stops the start-up timer if the screen leaves within half a second; the null check
            // covers a disappearance before any timer was created.
            _timer?.Invalidate();
            base.ViewDidDisappear(animated);

            // Restores titles: the dashboard and support tabs get the cancel text, all
            // other screens a blank title.
            foreach (UIViewController uiViewController in NavigationController.ViewControllers)
            {
                // Types are matched exactly, so a DashboardTabViewController gets the cancel text
                // while a subclass of it would get the blank title.
                uiViewController.Title = uiViewController.GetType() == typeof(DashboardTabViewController) || uiViewController.GetType() == typeof(SupportTabViewController) ? cancelText  : " ";
            }

            // Re-enables the back swipe that was disabled when the chat started.
            NavigationController.InteractivePopGestureRecognizer.Enabled = true;
            // Asks UIKit to query the status bar style again after the light style set at
            // start-up.
            SetNeedsStatusBarAppearanceUpdate();
        }
    }
}
