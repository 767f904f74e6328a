using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        private UIActivityIndicatorView _spinnerView;
        private StackView _container;
        private InlineValidationView _showValidation;
        private CustomNavigationHeaderView _customNavigationHeader;
        private UIButton _liveChatIconView;

        /// <summary>
        /// The screen's scroll view (the one the whole screen scrolls in).
        /// </summary>
        protected UIScrollView ScrollView => KeyboardFriendlyScrollView;

        /// <summary>
        /// The busy spinner over the top of the screen, hidden until a binding shows it; made and
        /// added on first use.
        /// </summary>
        protected UIActivityIndicatorView _spinner
        {
            get
            {
                if (_spinnerView == null)
                {
                    _spinnerView = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray) { HidesWhenStopped = false, Hidden = true, TranslatesAutoresizingMaskIntoConstraints = false };
                    View.AddSubview(_spinnerView);
                    _spinnerView.StartAnimating();
                }
                return _spinnerView;
            }
        }

        /// <summary>
        /// The stack the screen's content goes in; made and added on first use.
        /// </summary>
        protected StackView Container
        {
            get
            {
                if (_container == null)
                {
                    _container = new StackView();
                    AddSubview(_container);
                }
                return _container;
            }
        }

        /// <summary>
        /// The banner telling the user to mend the fields in error; hidden until its binding shows it.
        /// </summary>
        protected InlineValidationView ShowValidation
        {
            get
            {
                if (_showValidation == null)
                {
                    _showValidation = new InlineValidationView();
                    View.AddSubview(_showValidation);
                }
                return _showValidation;
            }
        }

        /// <summary>
        /// The validation messages of the screen by the id of the field they check.
        /// </summary>
        protected Dictionary<string, UIView> ValidatableViews { get; } = new Dictionary<string, UIView>();

        /// <summary>
        /// The header with the vehicle's picture that the AutoPay screens show instead of the
        /// navigation bar; made and added at the top of the screen on first use.
        /// </summary>
        protected CustomNavigationHeaderView CustomNavigationHeader
        {
            get
            {
                if (_customNavigationHeader == null)
                {
                    _customNavigationHeader = new CustomNavigationHeaderView();
                    View.AddSubview(_customNavigationHeader);
                }
                return _customNavigationHeader;
            }
        }

        /// <summary>
        /// The live chat button at the bottom of the screen, shown when the screen displays it.
        /// </summary>
        protected UIView LiveChatIconView
        {
            get
            {
                if (_liveChatIconView == null)
                {
                    _liveChatIconView = new UIButton { AccessibilityIdentifier = "LiveChatIcon", Hidden = !ScreenDisplaysLiveChatIcon };
                    _liveChatIconView.SetImage(UIImage.FromBundle(ImageFileNames.ChatIcon), UIControlState.Normal);
                    _liveChatIconView.TouchUpInside += ChatButtonTapped;
                    View.AddSubview(_liveChatIconView);
                }
                return _liveChatIconView;
            }
        }

        /// <summary>
        /// The screen's accessibility identifier (that of its view).
        /// </summary>
        public string AccessibilityIdentifier
        {
            get => View.AccessibilityIdentifier;
            set => View.AccessibilityIdentifier = value;
        }

        /// <summary>
        /// What the screen reader says for the screen (that of its view).
        /// </summary>
        public string AccessibilityLabel
        {
            get => View.AccessibilityLabel;
            set => View.AccessibilityLabel = value;
        }

        /// <summary>
        /// The layout builder of the screen's content (in its scroll view when the whole screen
        /// scrolls), which also binds labels to the view model.
        /// </summary>
        protected LayoutCenter<TViewModel> GetCurrentCenter() => new LayoutCenter<TViewModel>(UseScrollViewForEntireView ? KeyboardFriendlyScrollView : View, this);

        /// <summary>
        /// A dimension of the 375-point-wide design, scaled to the screen's width.
        /// </summary>
        protected static nfloat GetSizeAdjustedContentDimen(nfloat dimension) => (nfloat)ScalingHelper.ScaleForIPhone(dimension);

        /// <summary>
        /// Pins the screen's scroll view to the top, sides and width of the view, and gives back
        /// the constraint of its bottom for the caller to add with its own.
        /// </summary>
        protected FluentLayout SetBaseConstraints()
        {
            var scrollView = KeyboardFriendlyScrollView;
            scrollView.TranslatesAutoresizingMaskIntoConstraints = false;
            View.AddConstraints(scrollView.AtTopOf(View), scrollView.AtLeftOf(View), scrollView.WithSameWidth(View));
            return scrollView.AtBottomOf(View);
        }

        /// <summary>
        /// A label with the text, read out by the screen reader as a header.
        /// </summary>
        protected static PaddedLabel GetAccessibilityPaddedLabel(string text)
        {
            return new PaddedLabel
            {
                Text = text,
                AccessibilityLabel = text,
                IsAccessibilityElement = true,
                AccessibilityTraits = UIAccessibilityTrait.Header,
            };
        }

        /// <summary>
        /// What the screen reader says for a choice: its texts, in order, skipping empty ones.
        /// </summary>
        protected static string TalkBackString(params string[] parts)
            => string.Join(", ", parts.Where(part => !string.IsNullOrEmpty(part)));

        /// <summary>
        /// A one-point line along the bottom of the view.
        /// </summary>
        protected static void DrawBottomLine(UIView view)
        {
            var line = new UIView { BackgroundColor = UIColor.GALROTECLightGrayColor(), TranslatesAutoresizingMaskIntoConstraints = false };
            view.AddSubview(line);
            view.AddConstraints(line.AtLeftOf(view), line.AtRightOf(view), line.AtBottomOf(view), line.Height().EqualTo(1));
        }
    }

    /// <summary>
    /// The header with the vehicle's picture that replaces the navigation bar on some screens.
    /// </summary>
    public sealed class CustomNavigationHeaderView : UIView
    {
        private readonly UIImageView _vehicleImageView = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit };

        public CustomNavigationHeaderView()
        {
            AddSubview(_vehicleImageView);
        }

        /// <summary>
        /// The view the content below the header is placed against.
        /// </summary>
        public UIView HeaderView => this;

        /// <summary>
        /// The address of the vehicle's picture.
        /// </summary>
        public string VehicleImageURL
        {
            get => _vehicleImageView.DownloadsImageFromUri;
            set => _vehicleImageView.DownloadsImageFromUri = value;
        }
    }
}
