namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The important information from the amount due screen
    /// </summary>
    public sealed class AmountDueAnalyticsData
    {
        #region Properties

        /// <summary>
        /// Gets or sets the past due amount.
        /// </summary>
        /// <value>
        /// The past due amount.
        /// </value>
        public string PastDueAmount { get => _pastDueAmount; set => _pastDueAmount = value; }

        /// <summary>
        /// Gets or sets the total amount due.
        /// </summary>
        /// <value>
        /// The total amount due.
        /// </value>
        public string TotalAmountDue { get => _totalAmountDue; set => _totalAmountDue = value; }

        /// <summary>
        /// Gets or sets the amount entered.
        /// </summary>
        /// <value>
        /// The amount entered.
        /// </value>
        public string AmountEntered { get => _amountEntered; set => _amountEntered = value; }

        /// <summary>
        /// Gets or sets the date due.
        /// </summary>
        /// <value>
        /// The date due.
        /// </value>
        public string DateDue { get => _dateDue; set => _dateDue = value; }

        /// <summary>
        /// Gets or sets the date submitted.
        /// </summary>
        /// <value>
        /// The date submitted.
        /// </value>
        public string DateSubmitted { get => _dateSubmitted; set => _dateSubmitted = value; }

        /// <summary>
        /// Gets or sets the payment date if using a keyboard with the format mmddyyyy
        /// </summary>
        /// <value>
        /// The payment date.
        /// </value>
        public string PaymentDate { get => _paymentDate; set => _paymentDate = value; }

        /// <summary>
        /// Gets or sets the type of the keyboard.
        /// </summary>
        /// <value>
        /// The type of the keyboard.
        /// </value>
        public string KeyboardType { get => _keyboardType; set => _keyboardType = value; }

        #endregion

        #region Fields

        /// <summary>
        /// The values are write-only from outside and are never read inside this class.
        /// </summary>
        private string _pastDueAmount;
        private string _totalAmountDue;
        private string _amountEntered;
        private string _dateDue;
        private string _dateSubmitted;
        private string _paymentDate;
        private string _keyboardType;

        #endregion
    }
}
