/*
 * Stacks the payment's four value rows and the cancel button, pins the stack to the top, and binds
 * every row to the selected history entry or total. The view model's ConfirmDeleteInteraction is
 * bound onto this controller. Setting it subscribes OnInteractionRequested, which shows the
 * question as an alert and passes the answer back. So the view model's request reaches the user,
 * and the answer returns without the view model touching UIKit.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// One payment: its date, amount, status and method, with the button that cancels it when it
    /// may be cancelled; the view model's question is asked as an alert.
    /// </summary>
    public sealed class PaymentHistoryDetailViewController : PushedNavigationViewController<PaymentHistoryDetailViewModel>
    {
        private FieldLabelWithValueView _paymentDateValueView;
        private FieldLabelWithValueView _paymentAmountValueView;
        private FieldLabelWithValueView _statusValueView;
        private FieldLabelWithValueView _paymentMethodValueView;
        private PaddedButton _cancelPaymentButton;
        private StackView _stackView;
        /// <summary>
        /// The subscription is kept in this field as long as the controller lives.
        /// </summary>
        private IMvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        /// <summary>
        /// This property is write-only because only the binding sets it. Each new interaction is
        /// wrapped with a subscription to OnInteractionRequested.
        /// </summary>
        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction
        {
            set => _confirmDeleteInteraction = value.WithSubscription(OnInteractionRequested);
        }

        protected sealed override void CreateView()
        {
            base.CreateView();

            _paymentDateValueView = new FieldLabelWithValueView { Title = TextConstants.Text_PaymentDateHeader };
            _paymentAmountValueView = new FieldLabelWithValueView { Title = TextConstants.Text_PaymentAmountHeader };
            _statusValueView = new FieldLabelWithValueView { Title = TextConstants.Text_StatusHeader };
            _paymentMethodValueView = new FieldLabelWithValueView { Title = TextConstants.Text_PaymentMethodHeader };
            // The button's title is set in CreateBindings.
            _cancelPaymentButton = new PaddedButton();

            _stackView = new StackView
            {
                Views = new UIView[] { _paymentDateValueView, _paymentAmountValueView, _statusValueView, _paymentMethodValueView, _cancelPaymentButton }
            };
            View.AddSubview(_stackView);
        }

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
            // The stack is pinned only at the top and sides, so its height follows the rows and
            // whether the button shows.
            View.AddConstraints(_stackView.AtTopOf(View), _stackView.AtLeftOf(View), _stackView.AtRightOf(View));
        }

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            _cancelPaymentButton.SetTitle(TextConstants.Alert_Button_DeletePayment, UIControlState.Normal);

            var set = this.CreateBindingSet<PaymentHistoryDetailViewController, PaymentHistoryDetailViewModel>();
            // The date and amount use converters found by their registered names; the status uses
            // a converter type given directly.
            set.Bind(_paymentDateValueView).For(v => v.Value).To(vm => vm.SelectedHistoryEntry.ScheduledPaymentDate).WithConversion("StandardDateTimeOffset");
            set.Bind(_paymentAmountValueView).For(v => v.Value).To(vm => vm.TotalAmountPaid).WithConversion("DecimalAmountDisplay");
            set.Bind(_statusValueView).For(v => v.Value).To(vm => vm.SelectedHistoryEntry.PaymentStatus).WithConversion<TitleCapitalizeConverter>();
            set.Bind(_paymentMethodValueView).For(v => v.Value).To(vm => vm.SelectedHistoryEntry.BankName);
            // The button's visibility follows ShowCancelPaymentButton, bound through the property
            // name "Visible".
            set.Bind(_cancelPaymentButton).For("Visible").To(vm => vm.ShowCancelPaymentButton);
            // A tap on the button runs DeleteCommand, which can raise the confirm interaction
            // handled below.
            set.Bind(_cancelPaymentButton).To(vm => vm.DeleteCommand);
            // Binding this controller's own property is what delivers the view model's interaction
            // to the setter above.
            set.Bind(this).For(nameof(ConfirmDeleteInteraction)).To(vm => vm.ConfirmDeleteInteraction);
            set.Apply();
        }

        /// <summary>
        /// Asks the question as an alert and hands the answer back to the view model.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            var question = eventArgs.Value;
            // The alert is awaited and its result handed to SetAnswer, which returns the user's
            // choice to the view model; the view model's log goes to the alert helper.
            question.SetAnswer(await AlertHelpers.ShowQuestion(this, question, ViewModel.Log));
        }
    }
}
