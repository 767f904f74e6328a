/*
 * Carries what the payment review screen needs: a payment's breakdown, account, wallet and date,
 * or only a routing-error flag. Every member but AccountPaymentDetails is set once by a
 * constructor.
 */
using System;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// The routing-error constructor leaves every payment field at its default, including a default
    /// PaymentDate.
    /// </summary>
    public sealed class ReviewPaymentParameter
    {
        public ReviewPaymentParameter(bool hasRoutingError) => HasRoutingError = hasRoutingError;

        /// <summary>
        /// HasRoutingError stays false on this path, so a parameter that carries a payment never
        /// reports a routing error.
        /// </summary>
        public ReviewPaymentParameter(IPaymentBreakdown paymentBreakdown, Account account, Wallet paymentMethod, DateTimeOffset paymentDate)
        {
            PaymentAccount = account;
            PaymentDate = paymentDate;
            PaymentMethod = paymentMethod;
            PaymentBreakdown = paymentBreakdown;
        }

        public IPaymentBreakdown PaymentBreakdown { get; private set; }

        public Wallet PaymentMethod { get; private set; }

        public DateTimeOffset PaymentDate { get; private set; }

        public Account PaymentAccount { get; private set; }

        public bool HasRoutingError { get; private set; }

        /// <summary>
        /// This is the only public setter, so payment details can be attached after either
        /// constructor runs.
        /// </summary>
        public AccountPaymentDetails AccountPaymentDetails { get; set; }
    }
}
