/*
 * A bound notification bar: a horizontal stack holds an icon label, a subtext view and a link
 * button, and a dismiss button sits at the top right. MvvmCross bindings feed a NotificationItem's
 * title, subtext, button text, visibility flags, type and the item itself into the views. The type
 * chooses font and background colours, and the item setter chooses text alignment and corner
 * rounding. Construction creates the views, then constraints, then bindings, then makes a first
 * colour pass. When a border is received, its other overlay-sending subviews are asked to update
 * constraints.
 */
using System.Linq;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Models.Constants;
using PrisaLix.Mobile.iOS.Style;
using MvvmCross.Platforms.Ios.Binding;

// ReSharper disable PossibleNullReferenceException

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class NotificationView : BorderedMvxView, IViewSendsOverlay
    {
        private bool _sendsTop;
        private bool _sendsBottom;

        private UIStackView ContentStackView;
        public LabelWithLeftIcon NotificationLabel;
        public PaddedTextView NotificationLabelSubtext;
        public PaddedButton LinkButton;
        public PaddedButton DismissButton;
        private NotificationType _notificationType;

        public bool SendsTop
        {
            set => _sendsTop = value;
        }
        public bool SendsBottom
        {
            set => _sendsBottom = value;
        }
        public bool SendsTopBorder => _sendsTop;
        public bool SendsBottomBorder => _sendsBottom;

        public NotificationItem ViewModel
        {
            set
            {
                // With no notification there is nothing to show.
                Hidden = value == null;
                if (value == null) return;
                // For a non-null item the defaults are a square dismiss button and left-aligned
                // title. The bank-login and three benefits-dashboard types switch to centred text,
                // the base background and round corners. This reads the stored type, so the look
                // depends on the type set before the item.
                if (DismissButton != null)
                    DismissButton.HasRoundCorners = false;

                if (NotificationLabel != null)
                    NotificationLabel.Label.TextAlignment = UITextAlignment.Left;

                if (_notificationType == NotificationType.BankLogin ||
                    _notificationType == NotificationType.BenefitsMainDashboard ||
                    _notificationType == NotificationType.BenefitsLevelTwoDashboard ||
                    _notificationType == NotificationType.BenefitsLevelOneDashboard)
                {
                    if (NotificationLabel != null)
                        NotificationLabel.Label.TextAlignment = UITextAlignment.Center;
                    BackgroundColor = MobileStyle.BackgroundColor;

                    if (DismissButton != null)
                        DismissButton.HasRoundCorners = true;
                }
            }
        }

        public NotificationType NotificationType
        {
            set
            {
                // Ignored until the stack view has a superview with a layer, because UpdateColors
                // writes to that superview. In that case the type is not stored either.
                if (ContentStackView.Superview?.Layer == null) return;
                _notificationType = value;
                UpdateColors();
            }
        }

        public NotificationView()
        {
            Initialize();
        }

        private void Initialize()
        {
            CreateView();
            CreateConstraints();
            CreateBinding();
            UpdateColors();
        }

        protected void CreateView()
        {
            ContentStackView = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Distribution = UIStackViewDistribution.Fill,
                Alignment = UIStackViewAlignment.Fill,
            };

            ContentStackView.Spacing = 5;

            // Built with no icon, no centring and no tap handling; only its inner label is bound
            // and coloured.
            NotificationLabel = new LabelWithLeftIcon((UIImage)null, false, false);
            NotificationLabelSubtext = new PaddedTextView(AssetHelper.GetLabel(LabelAssetIds.NotifierTutorial));

            DismissButton = new PaddedButton(AccessibilityIdConstants.NotificationViewDismissButton);
            ContentStackView.BackgroundColor = MobileStyle.Information.BackgroundColor;

            // Note: View does not display when specifying system image as UIImage
            DismissButton.SetIcon("Close.png");
            DismissButton.AccessibilityLabel = Themes.Strings.Close;
            DismissButton.SetMinimumEdgeInsets();
            DismissButton.HasShadow = true;

            LinkButton = new PaddedButton(AccessibilityIdConstants.NotificationViewAccountDetails);
            LinkButton.UseBlueLinkTheme();
            LinkButton.SetMinimumEdgeInsets();
            LinkButton.AccessibilityIdentifier = AccessibilityIdConstants.NotificationViewAccountDetails;

            AddSubviews(ContentStackView, DismissButton);
        }

        protected void CreateConstraints()
        {
            ContentStackView.AddConstrainedSubviews(ContentStackView.FullWidthAtTopOf(this, SharedConstants.Default.NotificationHeight));
            // The dismiss button's width is tied to its height, so it stays square, inset by the
            // default padding from the top and right.
            this.AddConstraints(DismissButton.AtTopOf(this, PaddingConstants.Default),
                DismissButton.Width().EqualTo(DismissButton.Height()),
                DismissButton.AtRightOf(this, -PaddingConstants.Default));

            CreateBorderConstraints();
        }

        protected void CreateBinding()
        {
            BindingSet.Bind(NotificationLabel.Label).To(vm => vm.Title);
            BindingSet.Bind(NotificationLabelSubtext).For(v => v.Text).To(vm => vm.SubText);
            // The link shows, titled, when the item has an action; the close button when the item
            // asks for one.
            BindingSet.Bind(LinkButton).For(nameof(PaddedButton.Title)).To(vm => vm.ButtonText);
            BindingSet.Bind(LinkButton).For(v => v.BindVisible()).To(vm => vm.HasAction);
            BindingSet.Bind(DismissButton).For(v => v.BindVisible()).To(vm => vm.ShowCloseButton);
            // Bound by property name, so the type and the whole item arrive through the
            // NotificationType and ViewModel setters.
            BindingSet.Bind(this).For(nameof(NotificationType)).To(vm => vm.NotificationType);
            BindingSet.Bind(this).For(nameof(ViewModel)).To(vm => vm);
            // Commits every binding declared above on this binding set.
            BindingSet.Apply();

            NotificationLabelSubtext.BackgroundColor = UIColor.Clear;
            NotificationLabelSubtext.Editable = false;

            // The link button's background is a fixed RGB colour rather than one taken from
            // MobileStyle.
            LinkButton.BackgroundColor = UIColor.FromRGB(252,227,131);
            // Runs the bound item's ActionCommand; nothing happens when the DataContext is not a
            // NotificationItem.
            LinkButton.TouchUpInside += (sender, e) =>
            {
                (DataContext as NotificationItem)?.ActionCommand.Execute();
            };
            // Closes the bar, running the bound item's DismissCommand when it has one.
            DismissButton.TouchUpInside += (sender, e) =>
            {
                (DataContext as NotificationItem)?.DismissCommand?.Execute();
                Hidden = true;
            };
            // Arranged in this order, so the link button ends up at the trailing end of the stack.
            ContentStackView.AddArrangedSubviews(NotificationLabel, NotificationLabelSubtext, LinkButton);
        }

        protected void UpdateColors()
        {
            // Returns while the label does not exist yet. The constructor's call comes after
            // CreateView, so it proceeds then.
            if (NotificationLabel?.Label == null) return;

            // Information colours are the default. Fail, AddVehiclePage and AddBankPage switch to
            // the Fail font colour. StackVehicle, BankAccountUpdatedPage, AccountUpdated and
            // TwoFactorEnabled switch to the Completion colour. The two groups share no type, so
            // at most one override applies.
            var fontColor = MobileStyle.Information.FontColor;
            if (_notificationType == NotificationType.Fail || _notificationType == NotificationType.AddVehiclePage
                || _notificationType == NotificationType.AddBankPage)
            {
                fontColor = MobileStyle.Fail.FontColor;
            }

            if (_notificationType == NotificationType.StackVehicle || _notificationType == NotificationType.BankAccountUpdatedPage || 
                                _notificationType == NotificationType.AccountUpdated || _notificationType == NotificationType.TwoFactorEnabled)
            {
                fontColor = MobileStyle.Completion.FontColor;
            }

            NotificationLabel.Label.TextColor = fontColor;
            NotificationLabelSubtext.TextColor = fontColor;
            NotificationLabel.IconImageView.TintColor = fontColor;
            LinkButton.TitleColor = fontColor;
            DismissButton.TitleColor = fontColor;

            // The background is reset to the Information colour first, so a change of type does
            // not keep the previous type's colour. The stack and its superview always get the same
            // colour.
            ContentStackView.BackgroundColor = MobileStyle.Information.BackgroundColor;
            ContentStackView.Superview.BackgroundColor = MobileStyle.Information.BackgroundColor;
            // Masking is off so the shadow set below can draw outside the superview's bounds.
            ContentStackView.Superview.Layer.MasksToBounds = false;
            if (_notificationType == NotificationType.Fail || _notificationType == NotificationType.AddBankPage 
                || _notificationType == NotificationType.AddVehiclePage)
            {
                ContentStackView.BackgroundColor = MobileStyle.Fail.BackgroundColor;
                ContentStackView.Superview.BackgroundColor = MobileStyle.Fail.BackgroundColor;
            }
            if (_notificationType == NotificationType.StackVehicle || _notificationType == NotificationType.BankAccountUpdatedPage ||
                        _notificationType == NotificationType.AccountUpdated || _notificationType == NotificationType.TwoFactorEnabled)
            {
                ContentStackView.BackgroundColor = MobileStyle.Completion.BackgroundColor;
                ContentStackView.Superview.BackgroundColor = MobileStyle.Completion.BackgroundColor;
            }

            // Fixed shadow: 4-point radius, 0.17 opacity, offset 4 points downward.
            ContentStackView.Superview.Layer.ShadowRadius = 4;
            ContentStackView.Superview.Layer.ShadowOpacity = 0.17f;
            ContentStackView.Superview.Layer.ShadowOffset = new CoreGraphics.CGSize(0, 4);
        }

        /// <summary>
        /// Receiving a top border and receiving a bottom border both do the same thing.
        /// </summary>
        public void AfterSendTopReceived()
        {
            ResetBorders();
        }

        public void AfterSendBottomReceived()
        {
            ResetBorders();
        }

        private void ResetBorders()
        {
            // Uses reflection to find subviews whose type implements IViewSendsOverlay.
            // NotificationView instances are skipped, and each remaining one that is a
            // BorderedMvxView gets UpdateConstraints called.
            var subviewsWithBottomBorders = Subviews.Where(subview => subview.GetType().GetInterface(nameof(IViewSendsOverlay)) != null).ToList();

            foreach(var subview in subviewsWithBottomBorders)
            {
                if (!subview.GetType().Equals(typeof(NotificationView))) //This is already a notification view
                    (subview as BorderedMvxView)?.UpdateConstraints();
            }
        }
    }
}
