using Cirrious.FluentLayouts.Touch;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
        /// <summary>
        /// Stack of optional payment controls (mail, phone, cash and credit-card options), each
        /// with its own fee or info label.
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

            public OptionalPaymentControlsView() { }
            private void Initialize() { }
            private void CreateMailView() { }
            private void CreatePhoneView() { }
            private void CreateCashView() { }
            private void CreateCreditCardView() { }
            private void AddViewsToContentStack() { }
            protected void CreateConstraints() { }
            protected void CreateBindings() { }
        }
        /// <summary>
        /// Stack of notification views fed from an observable collection of items; raises
        /// NotificationTapped for a tapped item and NotificationsChanged with a count.
        /// </summary>
        public sealed class NotificationsContainerView : PrisaLix.Mobile.iOS.Views.Base.Bindable.BindableStackView, MvvmCross.Binding.BindingContext.IMvxBindable, MvvmCross.Binding.BindingContext.IMvxBindingContextOwner, MvvmCross.Base.IMvxDataConsumer
        {
            private MvvmCross.ViewModels.MvxObservableCollection<PrisaLix.Mobile.Core.Models.NotificationItem> _noticationItems;

            public NotificationsContainerView() { }
            public PrisaLix.Mobile.Core.Interfaces.INotificationsHandler ViewModel { set { } }
            public bool HasNotificationItems { get; }
            public MvvmCross.ViewModels.MvxObservableCollection<PrisaLix.Mobile.Core.Models.NotificationItem> NotificationItems { set { } }
            public PrisaLix.Mobile.iOS.Views.Custom.NotificationView[] NotificationViews { get; }

            public event System.EventHandler<PrisaLix.Mobile.Core.Models.NotificationItem> NotificationTapped;
            public event System.EventHandler<int> NotificationsChanged;

            public void ShowNotification(PrisaLix.Mobile.Core.Models.NotificationItem notification) { }
            public void RemoveNotification(PrisaLix.Mobile.Core.Models.NotificationItem notification) { }
            public void RemoveAllNotifications() { }
            protected void CreateBinding() { }
            public void UnsetNotificationItems() { }
            public void SetNotificationItems() { }
            private void NotificationItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) { }
            private void OnNotificationItemTapped(PrisaLix.Mobile.Core.Models.NotificationItem notification) { }
            public void NotifyNotificationsChanged() { }
            protected void OnNotificationViewTap(UIKit.UITapGestureRecognizer reg) { }
        }
        /// <summary>
        /// Paperless-billing promo with a heading, a short message and a get-started button.
        /// </summary>
        public sealed partial class PaperlessView : MvvmCross.Platforms.Ios.Binding.Views.MvxView
        {
            private readonly UIKit.UIStackView _paperlessStackView;
            public readonly PrisaLix.Mobile.iOS.Views.Custom.PaddedButton GetStartedButton;
            public readonly PrisaLix.Mobile.iOS.Views.Custom.LabelWithLeftIcon GoPaperlessLabel;
            public readonly UIKit.UILabel ReduceClutterLabel;

            public PaperlessView()
            {
                GoPaperlessLabel = new LabelWithLeftIcon((UIImage)null, false, false);
                ReduceClutterLabel = new UILabel { Lines = 0 };
                GetStartedButton = new PaddedButton(PaddedButton.PaddedButtonType.Primary);
                _paperlessStackView = new UIStackView(new UIView[] { GoPaperlessLabel, ReduceClutterLabel, EmailAnchor, EmailText, LoginAnchor, LoginText, PasswordAnchor, PasswordText, GetStartedButton }) { Axis = UILayoutConstraintAxis.Vertical, Spacing = 8 };
                AddSubview(_paperlessStackView);
                CreateConstraints();
            }
            public PrisaLix.Mobile.Core.Models.PaperlessPromo ViewModel { set { DataContext = value; CreateBindings(); } }
            private void CreateConstraints() { this.AddConstraints(_paperlessStackView.FullSizeOf(this)); }
            private void CreateBindings()
            {
                var set = this.CreateBindingSet<PaperlessView, PrisaLix.Mobile.Core.Models.PaperlessPromo>();
                set.Bind(GoPaperlessLabel.Label).For(v => v.Text).To(vm => vm.GoPaperlessText);
                set.Bind(ReduceClutterLabel).For(v => v.Text).To(vm => vm.ReduceClutterText);
                set.Bind(GetStartedButton).For("Title").To(vm => vm.GetStartedText);
                set.Bind(GetStartedButton).For(v => v.ButtonClickCommand).To(vm => vm.GoPaperlessCommand);
                set.Bind(this).For(v => v.Hidden).To(vm => vm.Visible).WithConversion(new MvvmCross.Binding.BindingContext.MvxInvertedBooleanConversion());
                set.Apply();
            }
        }
        /// <summary>
        /// Wallet controls holding up to two saved payment methods, each with its own inline
        /// validation view, plus add and saved-methods buttons.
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

            public WalletControlsView() { }
            private void CreateView() { }
            protected void CreateConstraints() { }
            protected void CreateBindings() { }
        }
}
