using System;
using System.Globalization;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The receipt form of the view, filled by the make-payment screen: the customer and contract
    /// rows, then, once a payment went through, the amount paid, the method, the date and the
    /// confirmation id. A row is added when its value is first set.
    /// </summary>
    public sealed partial class AccountInfoDetailsView
    {
        private static readonly CultureInfo ReceiptCulture = new CultureInfo("en-US");

        private readonly FieldLabelWithValueView _customerNameRow = new FieldLabelWithValueView("Customer Name");
        private readonly FieldLabelWithValueView _contractIdRow = new FieldLabelWithValueView("Contract Number");
        private readonly FieldLabelWithValueView _successfulPaymentAmountRow = new FieldLabelWithValueView("Amount Paid");
        private readonly FieldLabelWithValueView _successfulPaymentMethodRow = new FieldLabelWithValueView("Payment Method");
        private readonly FieldLabelWithValueView _successfulPaymentDateRow = new FieldLabelWithValueView("Payment Date");
        private readonly FieldLabelWithValueView _confirmationIdRow = new FieldLabelWithValueView("Confirmation Number");
        private readonly FieldLabelWithValueView _promoDiscountRow = new FieldLabelWithValueView("Promo Discount");

        private bool _successfulPayment;
        private decimal? _successfulPaymentAmount;
        private DateTimeOffset? _successfulPaymentDate;
        private bool _updateCardSize;

        public string CustomerName
        {
            get => _customerNameRow.Value;
            set => SetRow(_customerNameRow, value, true);
        }

        /// <summary>
        /// The contract row shows while the card is sized for it (UpdateCardSize).
        /// </summary>
        public string ContractId
        {
            get => _contractIdRow.Value;
            set => SetRow(_contractIdRow, value, _updateCardSize);
        }

        /// <summary>
        /// True shows the receipt rows; false hides them.
        /// </summary>
        public bool SuccessfulPayment
        {
            get => _successfulPayment;
            set
            {
                _successfulPayment = value;
                foreach (var row in new[] { _successfulPaymentAmountRow, _successfulPaymentMethodRow, _successfulPaymentDateRow, _confirmationIdRow })
                    if (row.Superview != null)
                        row.Hidden = !value;
            }
        }

        public decimal? SuccessfulPaymentAmount
        {
            get => _successfulPaymentAmount;
            set
            {
                _successfulPaymentAmount = value;
                SetRow(_successfulPaymentAmountRow, value?.ToString("C", ReceiptCulture), _successfulPayment);
            }
        }

        /// <summary>
        /// The caption of the amount row.
        /// </summary>
        public string SuccessfulPaymentAmountDisplayText
        {
            get => _successfulPaymentAmountRow.Title;
            set => _successfulPaymentAmountRow.Title = value;
        }

        public string SuccessfulPaymentPaymentMethod
        {
            get => _successfulPaymentMethodRow.Value;
            set => SetRow(_successfulPaymentMethodRow, value, _successfulPayment);
        }

        public DateTimeOffset? SuccessfulPaymentDate
        {
            get => _successfulPaymentDate;
            set
            {
                _successfulPaymentDate = value;
                SetRow(_successfulPaymentDateRow, value?.ToString("d", ReceiptCulture), _successfulPayment);
            }
        }

        public string ConfirmationId
        {
            get => _confirmationIdRow.Value;
            set => SetRow(_confirmationIdRow, value, _successfulPayment);
        }

        /// <summary>
        /// True makes the card tall enough for the contract row and shows it.
        /// </summary>
        public bool UpdateCardSize
        {
            get => _updateCardSize;
            set
            {
                _updateCardSize = value;
                _contractIdRow.Hidden = !value;
                SetNeedsLayout();
            }
        }

        /// <summary>
        /// The account number's value on the payment details form.
        /// </summary>
        public PaddedLabel AccountNumberValue => _accountNumberFieldValueView.ValueLabel;

        /// <summary>
        /// The promo discount's value; its row is added when first asked for.
        /// </summary>
        public PaddedLabel PromoDiscountValue
        {
            get
            {
                ShowRow(_promoDiscountRow);
                return _promoDiscountRow.ValueLabel;
            }
        }

        private void SetRow(FieldLabelWithValueView row, string value, bool visible)
        {
            row.Value = value;
            ShowRow(row);
            row.Hidden = !visible;
        }
    }
}
