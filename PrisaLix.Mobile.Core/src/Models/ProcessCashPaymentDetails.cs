/*
 * Holds the text for cash-payment instructions as pairs of a header and a value: account, amount
 * to send, code city and payee. The setters only store what they are given, so callers fill in
 * every header and value after construction. ProcessListCellItem carries an instance in
 * CashPaymentDetails, and ProcessList.Configure skips such cells when it numbers steps. The
 * constructor fixes one accessibility id per header cell and per value cell, and those ids cannot
 * change afterward.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Resources;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Instructions for a cash payment, shown as header and value pairs: the account, the amount to
    /// send, the code city and the payee.
    /// </summary>
    public sealed class ProcessCashPaymentDetails : BaseNotifyPropertyChanged
    {
        private string _accountHeader;

        /// <summary>
        /// The account number is a long, so any leading zeros in a source string are lost. For
        /// example, "00123" would be stored as 123.
        /// </summary>
        private long _accountNumber;

        private string _sendAmountHeader;

        /// <summary>
        /// The amount is kept as a raw decimal with no currency formatting, so the view that shows
        /// it must format it.
        /// </summary>
        private decimal _sendAmount;

        private string _codeCity;

        private string _codeCityHeader;

        private string _payTo;

        private string _payToHeader;

        public string AccountHeader
        {
            get => _accountHeader;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accountHeader = value;
            }
        }

        public long AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accountNumber = value;
            }
        }

        public string SendAmountHeader
        {
            get => _sendAmountHeader;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sendAmountHeader = value;
            }
        }

        public decimal SendAmount
        {
            get => _sendAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sendAmount = value;
            }
        }

        public string CodeCity
        {
            get => _codeCity;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _codeCity = value;
            }
        }

        public string CodeCityHeader
        {
            get => _codeCityHeader;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _codeCityHeader = value;
            }
        }

        public string PayTo
        {
            get => _payTo;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _payTo = value;
            }
        }

        public string PayToHeader
        {
            get => _payToHeader;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _payToHeader = value;
            }
        }

        /// <summary>
        /// None of the accessibility ids below are assigned anywhere in this class, so they stay
        /// null unless a subclass or reflection sets them.
        /// </summary>
        public string AccountNumberAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string AccountHeaderAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string SendAmountHeaderAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string SendAmountAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string CodeCityAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string CodeCityHeaderAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string PayToAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string PayToHeaderAccessibilityId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// These ids are get-only auto-properties, so only this constructor can set them. Every
        /// instance gets the same ElementIDs values, one for each header cell and one for each
        /// value cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessCashPaymentDetails()
        {
            AccountNumberAccessibilityId = ElementIDs.AccountNumberCell;
            AccountHeaderAccessibilityId = ElementIDs.AccountHeaderCell;
            SendAmountHeaderAccessibilityId = ElementIDs.SendAmountHeaderCell;
            SendAmountAccessibilityId = ElementIDs.SendAmountCell;
            CodeCityAccessibilityId = ElementIDs.CodeCityCell;
            CodeCityHeaderAccessibilityId = ElementIDs.CodeCityHeaderCell;
            PayToAccessibilityId = ElementIDs.PayToCell;
            PayToHeaderAccessibilityId = ElementIDs.PayToHeaderCell;
        }
    }
}
