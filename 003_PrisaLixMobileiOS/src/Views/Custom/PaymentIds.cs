/*
 * Defines four bindable container views for payment and account screens.
 * OptionalPaymentControlsView and WalletControlsView are vertical stacks whose buttons bind their
 * ClickCommand to commands on their model. Both build every subview in the constructor, then add
 * constraints, then create bindings. NotificationsContainerView keeps one NotificationView per
 * item of a bound observable collection, follows its change events and raises NotificationsChanged
 * with the view count. PaperlessView shows a promo stack and binds its texts, command and
 * visibility once a PaperlessPromo is handed in.
 */
using Cirrious.FluentLayouts.Touch;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
        /// <summary>
        /// Mail, phone, cash and credit-card sections each show a heading label and two option
        /// buttons below a divider.
        /// </summary>
        public sealed class OptionalPaymentControlsView : PrisaLix.Mobile.iOS.Views.Base.Bindable.BindableStackView
        {
            private ButtonWithImage _agentAssistedButton;
            private ButtonWithImage _automatedPhoneSystemButton;
            private PaddedLabel _cashFeeLabel;
            private PaddedLabel _creditCardFeeLabel;
            private PaddedLabel _mailLabel;
            private ButtonWithImage _moneyGramCashButton;
            private ButtonWithImage _moneyGramCreditCardButton;
            private ButtonWithImage _paymentBalanceButton;
            private PaddedLabel _phoneFeeLabel;
            private ButtonWithImage _regularPaymentButton;
            private UIView _spacerView;
            private ButtonWithImage _westernUnionCashButton;
            private ButtonWithImage _westernUnionCreditCardButton;

            /// <summary>
            /// These hold the whole insets as set, though only Top and Bottom reach the divider as
            /// its paddings.
            /// </summary>
            private UIEdgeInsets _horizontalDividerTopMargins;
            private UIEdgeInsets _horizontalDividerBottomMargins;

            /// <summary>
            /// The line above the options.
            /// </summary>
            public readonly HorizontalDivider HorizontalDivider = new HorizontalDivider();

            public UIEdgeInsets HorizontalDividerContainerMargins
            {
                get => HorizontalDivider.ContainerMargins;
                set => HorizontalDivider.ContainerMargins = value;
            }

            /// <summary>
            /// Space above the line (its Top).
            /// </summary>
            public UIEdgeInsets HorizontalDividerTopMargins
            {
                get => _horizontalDividerTopMargins;
                set { _horizontalDividerTopMargins = value; HorizontalDivider.TopPadding = value.Top; }
            }

            /// <summary>
            /// Space below the line (its Bottom).
            /// </summary>
            public UIEdgeInsets HorizontalDividerBottomMargins
            {
                get => _horizontalDividerBottomMargins;
                set { _horizontalDividerBottomMargins = value; HorizontalDivider.BottomPadding = value.Bottom; }
            }

            /// <summary>
            /// Margins of the stack the options sit in.
            /// </summary>
            public UIEdgeInsets WorkoutSpaceStackViewHorizontalMargins
            {
                // Setting margins also turns on margin-relative arrangement, so the options are
                // laid out inside them; the getter reads LayoutMargins whatever set it.
                get => LayoutMargins;
                set { LayoutMargins = value; LayoutMarginsRelativeArrangement = true; }
            }

            /// <summary>
            /// The options run the commands of the OptionalPaymentControlsModel set as DataContext.
            /// </summary>
            public OptionalPaymentControlsView()
            {
                // The order matters. Initialize creates the spacer, and the Create methods assign
                // the fields that AddViewsToContentStack arranges. The spacer's height constraint
                // needs it in the stack, and bindings come last.
                Initialize();
                CreateMailView();
                CreatePhoneView();
                CreateCashView();
                CreateCreditCardView();
                AddViewsToContentStack();
                CreateConstraints();
                CreateBindings();
            }

            private void Initialize()
            {
                Axis = UILayoutConstraintAxis.Vertical;
                _spacerView = new UIView();
            }

            private void CreateMailView()
            {
                // Headings and button titles come from the localizer, while the three fee labels
                // take fixed text constants.
                _mailLabel = new PaddedLabel { Text = Core.Localization.Localizer.GetString("PageTitles_MailPayment"), Lines = 0 };
                _regularPaymentButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("SendCheckByMail") };
                _paymentBalanceButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("Text-MailingAddressHeader") };
            }

            private void CreatePhoneView()
            {
                _phoneFeeLabel = new PaddedLabel { Text = Core.Constants.TextConstants.Text_PhoneFee, Lines = 0 };
                _automatedPhoneSystemButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("AutomatedPhone") };
                _agentAssistedButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("PageTitles_PhonePayment") };
            }

            private void CreateCashView()
            {
                _cashFeeLabel = new PaddedLabel { Text = Core.Constants.TextConstants.Text_CashFee, Lines = 0 };
                _westernUnionCashButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("WesternUnion") };
                _moneyGramCashButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("MoneyGram") };
            }

            private void CreateCreditCardView()
            {
                _creditCardFeeLabel = new PaddedLabel { Text = Core.Constants.TextConstants.Text_CreditCardFee, Lines = 0 };
                _westernUnionCreditCardButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("WesternUnion") };
                _moneyGramCreditCardButton = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("MoneyGram") };
            }

            private void AddViewsToContentStack()
            {
                // Array order is top-to-bottom order: divider, then the mail, phone, cash and
                // credit-card sections, then the spacer.
                foreach (var view in new UIView[] { HorizontalDivider, _mailLabel, _regularPaymentButton, _paymentBalanceButton, _phoneFeeLabel, _automatedPhoneSystemButton, _agentAssistedButton,
                    _cashFeeLabel, _westernUnionCashButton, _moneyGramCashButton, _creditCardFeeLabel, _westernUnionCreditCardButton, _moneyGramCreditCardButton, _spacerView })
                {
                    AddArrangedSubview(view);
                }
            }

            protected void CreateConstraints()
            {
                // Fixes the bottom spacer at 16 points.
                this.AddConstraints(_spacerView.Height().EqualTo(16));
            }

            protected void CreateBindings()
            {
                // Only the eight buttons' ClickCommand is bound, and the labels keep the text they
                // were created with. The Western Union and MoneyGram buttons reach a separate
                // command in each section.
                var set = this.CreateBindingSet<OptionalPaymentControlsView, Core.Models.OptionalPaymentControlsModel>();
                set.Bind(_regularPaymentButton).For(v => v.ClickCommand).To(m => m.GoToMailRegularPaymentCommand);
                set.Bind(_paymentBalanceButton).For(v => v.ClickCommand).To(m => m.GoToMailPaymentBalanceCommand);
                set.Bind(_automatedPhoneSystemButton).For(v => v.ClickCommand).To(m => m.GoToPhoneAutomatedCommand);
                set.Bind(_agentAssistedButton).For(v => v.ClickCommand).To(m => m.GoToPhoneAgentAssistedCommand);
                set.Bind(_westernUnionCashButton).For(v => v.ClickCommand).To(m => m.GoToCashWesternUnionCommand);
                set.Bind(_moneyGramCashButton).For(v => v.ClickCommand).To(m => m.GoToCashMoneyGramCommand);
                set.Bind(_westernUnionCreditCardButton).For(v => v.ClickCommand).To(m => m.GoToCreditCardWesternUnionCommand);
                set.Bind(_moneyGramCreditCardButton).For(v => v.ClickCommand).To(m => m.GoToCreditCardMoneyGramCommand);
                set.Apply();
            }
        }
        /// <summary>
        /// Mirrors an observable NotificationItem collection as a vertical stack with one
        /// NotificationView per item, and reports taps and count changes through its two events.
        /// </summary>
        public sealed class NotificationsContainerView : PrisaLix.Mobile.iOS.Views.Base.Bindable.BindableStackView, MvvmCross.Binding.BindingContext.IMvxBindable, MvvmCross.Binding.BindingContext.IMvxBindingContextOwner, MvvmCross.Base.IMvxDataConsumer
        {
            private MvvmCross.ViewModels.MvxObservableCollection<PrisaLix.Mobile.Core.Models.NotificationItem> _noticationItems;
            private PrisaLix.Mobile.Core.Interfaces.INotificationsHandler _viewModel;

            public NotificationsContainerView()
            {
                Axis = UILayoutConstraintAxis.Vertical;
                CreateBinding();
            }
            /// <summary>
            /// Setting the view model also makes it the DataContext, so the NotificationItems
            /// binding made in the constructor picks up its collection; the stored handler serves
            /// only the dismiss buttons.
            /// </summary>
            public PrisaLix.Mobile.Core.Interfaces.INotificationsHandler ViewModel { set { _viewModel = value; DataContext = value; } }
            /// <summary>
            /// Counts the views in the stack, not the items in the collection.
            /// </summary>
            public bool HasNotificationItems => NotificationViews.Length > 0;
            /// <summary>
            /// Detaches from the previous collection before replacing it and rebuilding, so the old
            /// collection's changes no longer reach this view.
            /// </summary>
            public MvvmCross.ViewModels.MvxObservableCollection<PrisaLix.Mobile.Core.Models.NotificationItem> NotificationItems { set { UnsetNotificationItems(); _noticationItems = value; SetNotificationItems(); } }
            /// <summary>
            /// Filters the arranged subviews by type, so only NotificationView instances are
            /// counted or removed.
            /// </summary>
            public PrisaLix.Mobile.iOS.Views.Custom.NotificationView[] NotificationViews => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<NotificationView>(ArrangedSubviews));

            public event System.EventHandler<PrisaLix.Mobile.Core.Models.NotificationItem> NotificationTapped;
            public event System.EventHandler<int> NotificationsChanged;

            /// <summary>
            /// Adds a notification view for the item, at the item's place in the collection.
            /// </summary>
            public void ShowNotification(PrisaLix.Mobile.Core.Models.NotificationItem notification)
            {
                // The item itself becomes the view's DataContext; removal and the tap handler both
                // find the item through it.
                var notificationView = new NotificationView { DataContext = notification };
                // Dismissing hands the item to the handler's HideNotificationCommand; with no view
                // model set it does nothing.
                notificationView.DismissButton.TouchUpInside += (sender, e) => _viewModel?.HideNotificationCommand.Execute(notification);
                notificationView.AddGestureRecognizer(new UITapGestureRecognizer(OnNotificationViewTap));
                // The item's collection index is clamped to the range 0 to
                // ArrangedSubviews.Length. A null collection or a missing item gives 0, and an
                // index past the stack's end is cut to it: index 4 with two views already arranged
                // inserts at 2.
                var index = System.Math.Min(System.Math.Max(_noticationItems?.IndexOf(notification) ?? 0, 0), ArrangedSubviews.Length);
                InsertArrangedSubview(notificationView, (nuint)index);
            }
            public void RemoveNotification(PrisaLix.Mobile.Core.Models.NotificationItem notification)
            {
                foreach (var notificationView in NotificationViews)
                {
                    // Every view whose DataContext matches is removed, not only the first.
                    if (notificationView.DataContext == notification)
                        notificationView.RemoveFromSuperview();
                }
            }
            public void RemoveAllNotifications()
            {
                // Removing an arranged view from its superview also takes it out of the stack's
                // arranged subviews.
                foreach (var notificationView in NotificationViews)
                    notificationView.RemoveFromSuperview();
            }
            protected void CreateBinding()
            {
                var set = this.CreateBindingSet<NotificationsContainerView, PrisaLix.Mobile.Core.Interfaces.INotificationsHandler>();
                // The target property is named as a string, and the binding reaches its setter,
                // which rebuilds the stack.
                set.Bind(this).For(nameof(NotificationItems)).To(vm => vm.NotificationItems);
                set.Apply();
            }
            public void UnsetNotificationItems()
            {
                if (_noticationItems != null)
                    _noticationItems.CollectionChanged -= NotificationItems_CollectionChanged;
            }
            /// <summary>
            /// Shows one notification view per item of the collection and follows its changes.
            /// </summary>
            public void SetNotificationItems()
            {
                // The rebuild always starts from an empty stack, so setting the same collection
                // twice does not duplicate views; a null collection leaves the stack empty and
                // still reports a count of 0.
                RemoveAllNotifications();
                if (_noticationItems != null)
                {
                    foreach (var notification in _noticationItems)
                        ShowNotification(notification);
                    _noticationItems.CollectionChanged += NotificationItems_CollectionChanged;
                }
                NotifyNotificationsChanged();
            }
            private void NotificationItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Add inserts the new items at their collection positions, and Remove drops the
                // views of the old items. Every other action, such as replace, move or reset,
                // rebuilds from the whole collection. The collection is non-null here because the
                // handler is only attached to a non-null collection.
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (PrisaLix.Mobile.Core.Models.NotificationItem notification in e.NewItems)
                            ShowNotification(notification);
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (PrisaLix.Mobile.Core.Models.NotificationItem notification in e.OldItems)
                            RemoveNotification(notification);
                        break;
                    default:
                        RemoveAllNotifications();
                        foreach (var notification in _noticationItems)
                            ShowNotification(notification);
                        break;
                }
                // Raised after every change with the number of views now shown.
                NotifyNotificationsChanged();
            }
            private void OnNotificationItemTapped(PrisaLix.Mobile.Core.Models.NotificationItem notification)
            {
                NotificationTapped?.Invoke(this, notification);
            }
            public void NotifyNotificationsChanged()
            {
                NotificationsChanged?.Invoke(this, NotificationViews.Length);
            }
            protected void OnNotificationViewTap(UIKit.UITapGestureRecognizer reg)
            {
                // Taps on views whose DataContext is not a NotificationItem are ignored.
                if ((reg.View as NotificationView)?.DataContext is PrisaLix.Mobile.Core.Models.NotificationItem notification)
                    OnNotificationItemTapped(notification);
            }
        }
        public sealed partial class PaperlessView : MvvmCross.Platforms.Ios.Binding.Views.MvxView
        {
            private readonly UIKit.UIStackView _paperlessStackView;
            public readonly PrisaLix.Mobile.iOS.Views.Custom.PaddedButton GetStartedButton;
            public readonly PrisaLix.Mobile.iOS.Views.Custom.LabelWithLeftIcon GoPaperlessLabel;
            public readonly UIKit.UILabel ReduceClutterLabel;

            public PaperlessView()
            {
                // The paperless heading starts with no icon image.
                GoPaperlessLabel = new LabelWithLeftIcon((UIImage)null, false, false);
                ReduceClutterLabel = new UILabel { Lines = 0 };
                GetStartedButton = new PaddedButton(PaddedButton.PaddedButtonType.Primary);
                // Stack order fixes the on-screen order, heading first and the get-started button
                // last, with 8 points between items.
                _paperlessStackView = new UIStackView(new UIView[] { GoPaperlessLabel, ReduceClutterLabel, EmailAnchor, EmailText, LoginAnchor, LoginText, PasswordAnchor, PasswordText, GetStartedButton }) { Axis = UILayoutConstraintAxis.Vertical, Spacing = 8 };
                AddSubview(_paperlessStackView);
                CreateConstraints();
                // Shown only once a promo is handed in and says it is visible (PaperlessPromo.Visible).
                Hidden = true;
            }
            /// <summary>
            /// Each assignment sets the DataContext and creates the binding set again.
            /// </summary>
            public PrisaLix.Mobile.Core.Models.PaperlessPromo ViewModel { set { DataContext = value; CreateBindings(); } }
            /// <summary>
            /// FullSizeOf pins the stack to all four edges of this view.
            /// </summary>
            private void CreateConstraints() { this.AddConstraints(_paperlessStackView.FullSizeOf(this)); }
            private void CreateBindings()
            {
                var set = this.CreateBindingSet<PaperlessView, PrisaLix.Mobile.Core.Models.PaperlessPromo>();
                set.Bind(GoPaperlessLabel.Label).For(v => v.Text).To(vm => vm.GoPaperlessText);
                set.Bind(ReduceClutterLabel).For(v => v.Text).To(vm => vm.ReduceClutterText);
                // Title is bound by name; the button's command binds to the promo's
                // GoPaperlessCommand.
                set.Bind(GetStartedButton).For("Title").To(vm => vm.GetStartedText);
                set.Bind(GetStartedButton).For(v => v.ButtonClickCommand).To(vm => vm.GoPaperlessCommand);
                // Hidden follows the inverse of the promo's Visible flag.
                set.Bind(this).For(v => v.Hidden).To(vm => vm.Visible).WithConversion(new MvvmCross.Binding.BindingContext.MvxInvertedBooleanConversion());
                set.Apply();
            }
        }
        /// <summary>
        /// Shows up to two saved payment methods, each followed by its inline validation view, then
        /// the add and saved-methods buttons, all bound to a WalletControlsModel.
        /// </summary>
        public sealed class WalletControlsView : PrisaLix.Mobile.iOS.Views.Base.Bindable.BindableStackView
        {
            private ButtonWithImage _addPaymentMethod;
            private InlineValidationView _firstPaymentInlineValidationView;
            private WalletFullWidthView _firstPaymentMethod;
            private ButtonWithImage _savedPaymentMethods;
            private InlineValidationView _secondPaymentInlineValidationView;
            private WalletFullWidthView _secondPaymentMethod;
            private UIView _spacerView;

            /// <summary>
            /// The button that adds a payment method.
            /// </summary>
            public ButtonWithImage AddPaymentButton => _addPaymentMethod;

            /// <summary>
            /// The button that opens the saved payment methods.
            /// </summary>
            public ButtonWithImage ViewPaymentWalletButton => _savedPaymentMethods;

            /// <summary>
            /// The wallet section's state; the controls bind to it.
            /// </summary>
            public Core.Models.WalletControlsModel ViewModel
            {
                // Reads null when the DataContext is not a WalletControlsModel.
                get => DataContext as Core.Models.WalletControlsModel;
                set => DataContext = value;
            }

            public WalletControlsView()
            {
                CreateView();
                CreateConstraints();
                CreateBindings();
            }

            private void CreateView()
            {
                Axis = UILayoutConstraintAxis.Vertical;
                _firstPaymentMethod = new WalletFullWidthView();
                _firstPaymentInlineValidationView = new InlineValidationView();
                _secondPaymentMethod = new WalletFullWidthView();
                _secondPaymentInlineValidationView = new InlineValidationView();
                _addPaymentMethod = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("AddBankOrDebitInfo") };
                _savedPaymentMethods = new ButtonWithImage { Title = Core.Localization.Localizer.GetString("PageTitles_PaymentMethods") };
                _spacerView = new UIView();
                // Array order is the stack's top-to-bottom order.
                foreach (var view in new UIView[] { _firstPaymentMethod, _firstPaymentInlineValidationView, _secondPaymentMethod, _secondPaymentInlineValidationView, _addPaymentMethod, _savedPaymentMethods, _spacerView })
                {
                    AddArrangedSubview(view);
                }
            }

            protected void CreateConstraints()
            {
                // Fixes the bottom spacer at 8 points.
                this.AddConstraints(_spacerView.Height().EqualTo(8));
            }

            protected void CreateBindings()
            {
                var set = this.CreateBindingSet<WalletControlsView, Core.Models.WalletControlsModel>();
                set.Bind(_firstPaymentMethod).For(v => v.Visible()).To(m => m.FirstWalletVisible);
                // Each row gets the wallet entry's Value as DataContext, while its validation view
                // gets the whole entry, bound by name.
                set.Bind(_firstPaymentMethod).For(v => v.DataContext).To(m => m.FirstWallet.Value);
                // Both rows share EditPaymentMethodCommand, and a row passes its own DataContext
                // as the parameter, so the command receives that row's wallet.
                set.Bind(_firstPaymentMethod).For(v => v.ClickCommand).To(m => m.EditPaymentMethodCommand);
                set.Bind(_firstPaymentInlineValidationView).For("ViewModel").To(m => m.FirstWallet);
                set.Bind(_secondPaymentMethod).For(v => v.Visible()).To(m => m.SecondWalletVisible);
                set.Bind(_secondPaymentMethod).For(v => v.DataContext).To(m => m.SecondWallet.Value);
                set.Bind(_secondPaymentMethod).For(v => v.ClickCommand).To(m => m.EditPaymentMethodCommand);
                set.Bind(_secondPaymentInlineValidationView).For("ViewModel").To(m => m.SecondWallet);
                set.Bind(_addPaymentMethod).For(v => v.Visible()).To(m => m.ShowAddPaymentMethod);
                set.Bind(_addPaymentMethod).For(v => v.ClickCommand).To(m => m.GoToAddPaymentCommand);
                set.Bind(_savedPaymentMethods).For(v => v.Visible()).To(m => m.ShowSavedPaymentMethods);
                set.Bind(_savedPaymentMethods).For(v => v.ClickCommand).To(m => m.GoToPaymentMethodsCommand);
                set.Apply();
            }
        }
}
