/*
 * Provides a bottom bar of back and forward buttons for a WebView, with a loading spinner the
 * owner can use. It subscribes once to the web view's LoadFinished event. After each finished load
 * it re-enables or greys out each button from the web view's history. It then slides itself into
 * view at the bottom of its superview and runs WebViewLoadAction. Dispose detaches every handler
 * it attached and drops its references.
 */
using System;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class WebViewNavigationBar : UIView, IWebViewNavigationBar
    {
        private WebView _webView;
        private StackView _bottomNavStack;
        private StackView _navButtonViewGroup;
        private PaddedButton _backButton;
        private PaddedButton _forwardButton;
        /// <summary>
        /// Runs after each slide-in completes, and can only be set through WebViewLoadAction.
        /// </summary>
        private Action _webViewLoadAction;

        public UIView NavigationBar => _bottomNavStack;

        public UIActivityIndicatorView LoadingSpinner { get; } = new UIActivityIndicatorView();

        public Action WebViewLoadAction
        {
            set => _webViewLoadAction = value;
        }

        public WebViewNavigationBar(WebView webView)
        {
            _webView = webView;

            // The buttons must exist before their states are set from the web view's current
            // history, and the load subscription comes last.
            CreateView();
            UpdateNavigationButtonStates();
            RegisterEventHandlers();
        }

        private void CreateView()
        {
            _backButton = new PaddedButton { AccessibilityIdentifier = "backButton", Text = LocalizedStrings.StringValueFor(StringKeys.BackButton), TitleColor = MiviToAppStyle.BrandBlue, };
            _forwardButton = new PaddedButton { AccessibilityIdentifier = "forwardButton", Text = LocalizedStrings.StringValueFor(StringKeys.ForwardButton), TitleColor = MiviToAppStyle.BrandBlue, };

            // Back and forward sit side by side, centred, with SizeXUltra between them.
            _navButtonViewGroup = new StackView
            {
                UserInteractionEnabled = true,
                Spacing = MiviToAppStyle.SizeXUltra,
                Distribution = UIStackViewDistribution.Fill,
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Center,
                Arrangement = new[] { _backButton, _forwardButton },
            };

            _bottomNavStack = new StackView
            {
                BackgroundColor = MiviToAppStyle.BaseBackgroundColor,
                Distribution = UIStackViewDistribution.FillEqually,
                Axis = UILayoutConstraintAxis.Horizontal,
                Arrangement = new[] { _navButtonViewGroup },
            };

            // Low hugging priorities let both stacks stretch to fill the bar on either axis
            // instead of shrinking to their content.
            _bottomNavStack.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Vertical);
            _bottomNavStack.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Horizontal);
            _navButtonViewGroup.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Vertical);
            _navButtonViewGroup.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Horizontal);

            AddSubview(_bottomNavStack);
            AddSubview(LoadingSpinner);

            // The outer stack is inset SizeMedium from the leading edge and flush on the other
            // three.
            _bottomNavStack.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, MiviToAppStyle.SizeMedium).Active = true;
            _bottomNavStack.TrailingAnchor.ConstraintEqualTo(TrailingAnchor).Active = true;
            _bottomNavStack.TopAnchor.ConstraintEqualTo(TopAnchor).Active = true;
            _bottomNavStack.BottomAnchor.ConstraintEqualTo(BottomAnchor).Active = true;
        }

        public void OnBackButtonClick(object sender, EventArgs e)
        {
            // Checks again at tap time, since history can change after the button's state was last
            // set.
            if (_webView.CanGoBack)
            {
                _webView.GoBack();
            }
        }

        public void OnForwardButtonClick(object sender, EventArgs e)
        {
            if (_webView.CanGoForward)
            {
                _webView.GoForward();
            }
        }

        private void UpdateNavigationButtonStates()
        {
            if (_webView.CanGoBack)
            {
                _backButton.TitleColor = MiviToAppStyle.BrandBlue;
                // This runs on every load while back is possible, so the handler is removed before
                // it is added to keep a single subscription.
                _backButton.TouchUpInside -= OnBackButtonClick;
                _backButton.TouchUpInside += OnBackButtonClick;
                _backButton.UserInteractionEnabled = true;
            }
            else
            {
                // With no history in that direction, the button turns gray, loses its handler and
                // stops taking touches.
                _backButton.TitleColor = MiviToAppStyle.MediumGray;
                _backButton.TouchUpInside -= OnBackButtonClick;
                _backButton.UserInteractionEnabled = false;
            }

            if (_webView.CanGoForward)
            {
                _forwardButton.TitleColor = MiviToAppStyle.BrandBlue;
                // Removed before it is added, as for the back button, to keep one subscription.
                _forwardButton.TouchUpInside -= OnForwardButtonClick;
                _forwardButton.TouchUpInside += OnForwardButtonClick;
                _forwardButton.UserInteractionEnabled = true;
            }
            else
            {
                _forwardButton.TitleColor = MiviToAppStyle.MediumGray;
                _forwardButton.TouchUpInside -= OnForwardButtonClick;
                _forwardButton.UserInteractionEnabled = false;
            }
        }

        private void RegisterEventHandlers()
        {
            // Remove then add keeps a single LoadFinished subscription.
            _webView.LoadFinished -= PageDidLoad;
            _webView.LoadFinished += PageDidLoad;
        }

        protected sealed override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!disposing)
            {
                return;
            }

            // Handlers are detached before the buttons are disposed, and LoadFinished before the
            // web view reference is dropped, so no further load reaches this bar.
            _webViewLoadAction = null;
            _backButton.TouchUpInside -= OnBackButtonClick;
            _forwardButton.TouchUpInside -= OnForwardButtonClick;

            _backButton.Dispose();
            _backButton = null;
            _forwardButton.Dispose();
            _forwardButton = null;

            _navButtonViewGroup.Dispose();
            _navButtonViewGroup = null;
            _bottomNavStack.Dispose();
            _bottomNavStack = null;
            _webView.LoadFinished -= PageDidLoad;
            _webView = null;
        }

        public void PageDidLoad(object sender, EventArgs e)
        {
            UpdateNavigationButtonStates();
            // Every finished load slides the bar in, and the slide-in then runs the load action.
            ShowNavigationBarOnScroll(sender, e);
        }

        public void ShowNavigationBarOnScroll(object sender, EventArgs e)
        {
            SlideInOrOut(shouldSlideIn: true);
        }

        public void SlideInOrOut(bool shouldSlideIn)
        {
            // A zero duration makes the frame change immediate; the bar needs a superview, whose
            // height and width set the frame.
            UIView.Transition(
                        this,
                        0f,
                        UIViewAnimationOptions.CurveEaseInOut,
                        () =>
                        {
                            // The bar is full width at LoanExpressNavigationViewHeight. Sliding in
                            // puts its top that height above the superview's bottom, and sliding
                            // out puts it just below. With an 800-point superview and a 60-point
                            // bar, y is 740 in and 800 out.
                            Frame = new CoreGraphics.CGRect(
                                0f,
                                shouldSlideIn ?
                                this.Superview.Bounds.Height - MiviToAppStyle.LoanExpressNavigationViewHeight :
                                this.Superview.Bounds.Height,
                                this.Superview.Bounds.Width,
                                MiviToAppStyle.LoanExpressNavigationViewHeight);
                        },
                        finished =>
                        {
                            // The load action runs only after sliding in, never after sliding out.
                            if (shouldSlideIn)
                                _webViewLoadAction?.Invoke();
                        });
        }
    }
}
