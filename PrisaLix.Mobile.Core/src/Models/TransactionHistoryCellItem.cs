/*
 * One transaction-history row: check number, date, amount and payment description, with a title
 * and currency text built from them.
 */
using System;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Resources.Messages;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class TransactionHistoryCellItem : IPaymentHistoryCellItem
    {
        string _checkNumber;
        DateTimeOffset _date;
        decimal _amount;
        string _paymentDescription;
        string _accessibilityId;
        public string CheckNumber { get => _checkNumber; set => _checkNumber = value; }
        public DateTimeOffset PaymentDate { get => _date; set => _date = value; }
        public decimal Amount { get => _amount; set => _amount = value; }
        public string AccessibilityId { get => _accessibilityId; set => _accessibilityId = value; }
        /// <summary>
        /// Joins the check-number text, the space text and the number; a null number leaves just
        /// the label and spacer.
        /// </summary>
        public string Title => $"{Miscellaneous.CheckNumberText}{Miscellaneous.SpaceText}{_checkNumber}";
        public string PaymentDescription { get => _paymentDescription; set => _paymentDescription = value; }
        /// <summary>
        /// EmptyResult and TransactionHistory are not set by the constructor and stay null until
        /// assigned.
        /// </summary>
        public string EmptyResult { get; set; }
        public PrisaLix.Mobile.Api.Models.Response.TransactionHistory TransactionHistory { get; set; }
        public string FormattedAmount => _amount.ToString("C2");

        public TransactionHistoryCellItem(string checkNumber, DateTimeOffset date, decimal amount, string paymentType)
        {
            _checkNumber = checkNumber;
            _date = date;
            _amount = amount;
            // The payment type is stored in spaced form, so "PastDue" becomes "Past Due";
            // PaymentDescription then holds that text, not the raw type.
            _paymentDescription = paymentType.ToSpacedString();
        }
    }
}
