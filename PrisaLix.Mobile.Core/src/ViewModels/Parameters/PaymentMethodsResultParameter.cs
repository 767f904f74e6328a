/*
 * Returns the payment method list, and optionally the chosen wallet, to the calling screen.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class PaymentMethodsResultParameter
    {
        /// <summary>
        /// SelectedWallet stays null with this constructor.
        /// </summary>
        public PaymentMethodsResultParameter(List<Wallet> paymentMethods) => PaymentMethods = paymentMethods;

        public PaymentMethodsResultParameter(List<Wallet> paymentMethods, Wallet selectedWallet)
        {
            PaymentMethods = paymentMethods;
            SelectedWallet = selectedWallet;
        }

        public List<Wallet> PaymentMethods { get; private set; }

        public Wallet SelectedWallet { get; private set; }
    }
}
