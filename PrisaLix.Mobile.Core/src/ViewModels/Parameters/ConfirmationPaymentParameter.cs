/*
 * Confirmation data for a payment: the wallet used, the payment date, the confirmation number and
 * email, and whether the payment included a principal amount. Each value is a readonly field
 * behind a get-only property, added to what BaseConfirmPaymentParameter provides.
 */
using System;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="ConfirmationPaymentParameter"/> is the navigation argument passed to the ViewModel specified in <see cref="OtpViewModel"/>.
    /// </summary>
    public sealed class ConfirmationPaymentParameter
        : BaseConfirmPaymentParameter
    {
        private readonly Wallet _paymentMethod;
        private readonly DateTimeOffset _paymentDate;
        private readonly string _confirmationNumber;
        private readonly string _confirmationEmail;
        private readonly bool _paymentHadPrincipalAmount;

        public Wallet PaymentMethod => _paymentMethod;

        public DateTimeOffset PaymentDate => _paymentDate;

        public string ConfirmationNumber => _confirmationNumber;

        public string ConfirmationEmail => _confirmationEmail;

        public bool PaymentHadPrincipalAmount =>_paymentHadPrincipalAmount;
   }
}
