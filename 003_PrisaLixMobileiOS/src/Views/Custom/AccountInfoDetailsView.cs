/*
 * Shows a vertical list of caption and value rows for an AccountPaymentDetails, covering both
 * payment details and receipt summary fields. The constructor adds sixteen FieldLabelWithValueView
 * rows to one stack, and nothing is bound until ViewModel is assigned. CreateBindings then binds
 * every row's caption and value text. For nine of the rows it also binds Hidden to the caption, so
 * those rows drop out while their caption is empty. Every binding goes through CreateBinding,
 * which builds and applies its own binding set against the view's binding context.
 */
using System;
using System.Linq.Expressions;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Platforms.Ios.Binding.Views;
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class AccountInfoDetailsView : BorderedMvxView
    {
        /// <summary>
        /// Public vertical stack that holds all sixteen rows; CreateConstraints pins it to all four
        /// edges of this view.
        /// </summary>
        public readonly UIStackView PaymentInfoContainerStack = new UIStackView();

        // First Row view elements
        private FieldLabelWithValueView _paymentDueDateFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_DATE_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_DATE_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// Each row takes its caption accessibility id first and its value accessibility id second;
        /// the order of these fields does not set the screen order, the AddArrangedSubview calls
        /// do.
        /// </summary>
        private FieldLabelWithValueView _accountNumberFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_ACCOUNT_NUMBER_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_ACCOUNT_NUMBER_ACCESSIBILITY_ID);
        /// <summary>
        /// The last-payment-date row has no visibility toggle, so it shows even when its texts are
        /// empty.
        /// </summary>
        private FieldLabelWithValueView _lastPaymentDateFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_LAST_PAYMENT_DATE_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_LAST_PAYMENT_DATE_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// The available-points row is always visible, while the points-to-redeem row declared next
        /// is hidden while PointsToRedeemLabel is empty.
        /// </summary>
        private FieldLabelWithValueView _availablePointsFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_AVAILABLE_POINTS_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_AVAILABLE_POINTS_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _pointsToRedeemFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_POINTS_TO_REDEEM_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_POINTS_TO_REDEEM_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// The amount-to-pay row is always visible; the redeem-up-to row after it is hidden while
        /// RedeemUpToAmountLabel is empty.
        /// </summary>
        private FieldLabelWithValueView _amountToPayFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_AMOUNT_TO_PAY_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_AMOUNT_TO_PAY_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _redeemUpToAmountFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_REDEEM_UP_TO_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_REDEEM_UP_TO_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// The payment method, payment date and payment due frequency rows each collapse while
        /// their own caption is empty; the payment frequency row between them does not.
        /// </summary>
        private FieldLabelWithValueView _paymentMethodFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_METHOD_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_METHOD_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _paymentDateFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DATE_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DATE_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _paymentFrequencyFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_FREQUENCY_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_FREQUENCY_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _paymentDueFrequencyFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_FREQUENCY_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_FREQUENCY_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// The four receipt rows (confirmation number, confirmation email, points redeemed and
        /// amount redeemed) all carry toggles, so a model whose receipt captions are empty shows
        /// none of them.
        /// </summary>
        private FieldLabelWithValueView _confirmationNumberValueView = new FieldLabelWithValueView(
            Strings.PAYMENT_RECEIPT_SUMMARY_CONFIRMATION_NUMBER_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENT_RECEIPT_SUMMARY_CONFIRMATION_NUMBER_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _confirmationEmailValueView = new FieldLabelWithValueView(
            Strings.PAYMENT_RECEIPT_SUMMARY_EMAIL_LABEL_ACCESSIBITLITY_ID,
            Strings.PAYMENT_RECEIPT_SUMMARY_EMAIL_VALUE_ACCESSIBILITY_ID);
        /// <summary>
        /// The plan id row has no toggle; on screen it sits between the confirmation email row and
        /// the points-redeemed row.
        /// </summary>
        private FieldLabelWithValueView _planIdFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PLAN_ID_LABEL_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENTS_MAKE_PAYMENT_DETAILS_PLAN_ID_VALUE_TEXT_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _pointsRedeemedFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENT_RECEIPT_SUMMARY_POINTS_REDEEMED_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENT_RECEIPT_SUMMARY_POINTS_REDEEMED_VALUE_ACCESSIBILITY_ID);
        private FieldLabelWithValueView _amountRedeemedFieldValueView = new FieldLabelWithValueView(
            Strings.PAYMENT_RECEIPT_SUMMARY_AMOUNT_REDEMEED_TEXT_ACCESSIBILITY_ID,
            Strings.PAYMENT_RECEIPT_SUMMARY_AMOUNT_REDEMEED_VALUE_ACCESSIBILITY_ID);

        /// <summary>
        /// Only the layout is built here; the row labels stay empty until ViewModel is assigned and
        /// bindings are created.
        /// </summary>
        public AccountInfoDetailsView() : base() { CreateConstraints(); }

        /// <summary>
        /// Configures the container and adds every row; it runs from the constructor, so the rows
        /// exist before CreateBindings binds their labels.
        /// </summary>
        private void CreateConstraints()
        {
            // The borders are set on the inner stack, not on this view itself.
            PaymentInfoContainerStack.SetBorders(BorderType.BOTTOM_MIDDLE);
            PaymentInfoContainerStack.Spacing = 15.0f;
            // EqualCentering with 15 point spacing keeps the row centres evenly spaced; a hidden
            // row is left out of that spacing.
            PaymentInfoContainerStack.Distribution = UIStackViewDistribution.EqualCentering;
            PaymentInfoContainerStack.Axis = UILayoutConstraintAxis.Vertical;

            // Add the field rows to the container
            PaymentInfoContainerStack.AddArrangedSubview(_paymentDueDateFieldValueView);
            // The order of these calls is the top-to-bottom screen order. Moving a call moves the
            // row without touching its bindings, because the bindings target the fields and not
            // positions in the stack.
            PaymentInfoContainerStack.AddArrangedSubview(_accountNumberFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_lastPaymentDateFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_availablePointsFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_pointsToRedeemFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_amountToPayFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_redeemUpToAmountFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_paymentMethodFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_paymentDateFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_paymentFrequencyFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_paymentDueFrequencyFieldValueView);
            // The receipt rows come next, with the plan id row placed among them, ahead of points
            // redeemed and amount redeemed.
            PaymentInfoContainerStack.AddArrangedSubview(_confirmationNumberValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_confirmationEmailValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_planIdFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_pointsRedeemedFieldValueView);
            PaymentInfoContainerStack.AddArrangedSubview(_amountRedeemedFieldValueView);

            // The stack must already be a subview when AutoPinEdgesToSuperviewEdges runs, since
            // that call pins it to its superview.
            AddSubview(PaymentInfoContainerStack);

            PaymentInfoContainerStack.AutoPinEdgesToSuperviewEdges();
        }

        /// <summary>
        /// Only a setter exists and it ignores the value; every assignment runs CreateBindings
        /// again and adds another forty-one bindings.
        /// </summary>
        public AccountPaymentDetails ViewModel
        {
            set { CreateBindings(); }
        }

        /// <summary>
        /// Forty-one bindings in all: 12 captions and 12 values for the payment rows, 4 captions
        /// and 4 values for the receipt rows, and 9 visibility toggles.
        /// </summary>
        private void CreateBindings()
        {
            // Payment Details
            CreateBinding(_paymentDueDateFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentDueDateLabel));
            // Each caption binds to the FieldLabel's Text, with no converter, from the matching
            // ...Label property.
            CreateBinding(_accountNumberFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AccountNumberLabel));
            CreateBinding(_lastPaymentDateFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.LastPaymentDateLabel));
            CreateBinding(_availablePointsFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AvailablePointsLabel));
            CreateBinding(_pointsToRedeemFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PointsToRedeemLabel));
            CreateBinding(_amountToPayFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AmountToPayLabel));
            CreateBinding(_redeemUpToAmountFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.RedeemUpToAmountLabel));
            CreateBinding(_paymentMethodFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentMethodLabel));
            CreateBinding(_paymentDateFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentDateLabel));
            CreateBinding(_paymentFrequencyFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentFrequencyLabel));
            CreateBinding(_paymentDueFrequencyFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentDueFrequencyLabel));
            CreateBinding(_planIdFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PlanIdLabel));

            // Values bind as plain text with no converter, so any formatting of dates, amounts or
            // points must already be present in the model strings.
            CreateBinding(_paymentDueDateFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentDueDateValue));
            CreateBinding(_accountNumberFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AccountNumberValue));
            CreateBinding(_lastPaymentDateFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.LastPaymentDateValue));
            CreateBinding(_availablePointsFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AvailablePointsValue));
            CreateBinding(_pointsToRedeemFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PointsToRedeemValue));
            CreateBinding(_amountToPayFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AmountToPayValue));
            CreateBinding(_redeemUpToAmountFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.RedeemUpToAmountValue));
            CreateBinding(_paymentMethodFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentMethodValue));
            CreateBinding(_paymentDateFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentDateValue));
            CreateBinding(_paymentFrequencyFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentFrequencyValue));
            CreateBinding(_paymentDueFrequencyFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PaymentDueFrequencyValue));
            // The plan id value is bound like the others, but its row has no toggle, so an empty
            // PlanIdLabel still leaves the row visible.
            CreateBinding(_planIdFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PlanIdValue));

            //Receipt
            CreateBinding(_confirmationNumberValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.ConfirmationNumberLabel));
            // Receipt rows bind caption and value in pairs; the pair order here has no effect on
            // layout or behaviour.
            CreateBinding(_confirmationNumberValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.ConfirmationNumberValue));
            CreateBinding(_confirmationEmailValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.ConfirmationEmailLabel));
            CreateBinding(_confirmationEmailValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.ConfirmationEmailValue));
            CreateBinding(_pointsRedeemedFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PointsRedeemedLabel));
            CreateBinding(_pointsRedeemedFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.PointsRedeemedValue));
            CreateBinding(_amountRedeemedFieldValueView.FieldLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AmountRedeemedLabel));
            // The amount-redeemed pair is the last text binding; the visibility toggles follow.
            CreateBinding(_amountRedeemedFieldValueView.ValueLabel, set => set.For(v => v.Text).To((AccountPaymentDetails p) => p.AmountRedeemedValue));

            // Five payment rows can collapse. Payment due date, account number, last payment date,
            // available points, amount to pay, payment frequency and plan id have no toggle and
            // always show.
            CreateToggleableListener(p => p.PointsToRedeemLabel, _pointsToRedeemFieldValueView);
            CreateToggleableListener(p => p.RedeemUpToAmountLabel, _redeemUpToAmountFieldValueView);
            CreateToggleableListener(p => p.PaymentDateLabel, _paymentDateFieldValueView);
            CreateToggleableListener(p => p.PaymentDueFrequencyLabel, _paymentDueFrequencyFieldValueView);
            CreateToggleableListener(p => p.PaymentMethodLabel, _paymentMethodFieldValueView);

            // All four receipt rows collapse on their captions; they are independent, so one
            // receipt row can show while another is hidden.
            CreateToggleableListener(p => p.ConfirmationNumberLabel, _confirmationNumberValueView);
            CreateToggleableListener(p => p.ConfirmationEmailLabel, _confirmationEmailValueView);
            CreateToggleableListener(p => p.PointsRedeemedLabel, _pointsRedeemedFieldValueView);
            CreateToggleableListener(p => p.AmountRedeemedLabel, _amountRedeemedFieldValueView);
        }

        /// <summary>
        /// Binds one property of a view of this block to the bound AccountPaymentDetails.
        /// </summary>
        private void CreateBinding<TTarget>(TTarget target, Action<MvxFluentBindingDescription<TTarget, AccountPaymentDetails>> bind) where TTarget : class
        {
            // Each call makes a fresh binding set against this view's binding context and applies
            // it at once, so no set is shared between calls.
            var set = this.CreateBindingSet<AccountInfoDetailsView, AccountPaymentDetails>();
            bind(set.Bind(target));
            set.Apply();
        }

        /// <summary>
        /// The row shows only while its caption has text.
        /// </summary>
        private void CreateToggleableListener(Expression<Func<AccountPaymentDetails, string>> caption, UIView row)
        {
            // For example, if PaymentMethodLabel is an empty string, the converter drives Hidden
            // to hide the payment-method row, and the stack moves the payment-date row up to fill
            // the gap.
            CreateBinding(row, set => set.For(v => v.Hidden).To(caption).WithConversion(new Controls.ValueLabelVisibilityConverter()));
        }
    }
}
