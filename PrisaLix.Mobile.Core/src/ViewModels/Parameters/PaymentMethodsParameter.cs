/*
 * Holds what a payment-method list needs: the account's product type and number, its wallets, the
 * current choice, and flags for returning on selection and for saving. Each of the two
 * constructors fills a different subset, and fields it skips keep their defaults. The first sets
 * SelectedAccount and AnalyticsFlow; the second sets EmailAddress and ShowDebitPaymentMethods.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class PaymentMethodsParameter
    {
        public readonly long AccountNumber;

        public readonly string EmailAddress;

        public readonly bool MustSaveForLater;

        public readonly List<Wallet> PaymentMethods;

        public readonly ProductType ProductType;

        public readonly bool ReturnUponSelection;
        public readonly Account SelectedAccount;

        public readonly Wallet SelectedWallet;

        public readonly bool ShowDebitPaymentMethods;

        /// <summary>
        /// Used for considering navigate or return upon selecting item
        /// </summary>
        public PaymentMethodsParameter(
            Account account,
            List<Wallet> paymentMethods,
            Wallet selectedWallet,
            bool returnUponSelection,
            bool mustSaveForLater,
            AnalyticsFlow? analyticsFlow = null)
        {
            SelectedWallet = selectedWallet;
            SelectedAccount = account;
            // A null list becomes an empty one, so the list can always be enumerated.
            PaymentMethods = paymentMethods ?? new List<Wallet>();

            // The account is dereferenced here, so a null account throws.
            ProductType = account.ProductType;
            AccountNumber = account.AccountNumber;
            ReturnUponSelection = returnUponSelection;
            AnalyticsFlow = analyticsFlow;
            MustSaveForLater = mustSaveForLater;
        }
        /// <summary>
        /// Used for SendMoney and ManageDebit
        /// </summary>
        public PaymentMethodsParameter(
            Account account,
            List<Wallet> paymentMethods,
            Wallet selectedWallet,
            string emailAddress,
            bool returnUponSelection,
            bool showDebitPaymentMethods,
            bool mustSaveForLater)
        {
            SelectedWallet = selectedWallet;
            PaymentMethods = paymentMethods ?? new List<Wallet>();

            // SelectedAccount and AnalyticsFlow are left null by this constructor, and the account
            // argument must still be non-null.
            ProductType = account.ProductType;
            AccountNumber = account.AccountNumber;
            EmailAddress = emailAddress;
            ReturnUponSelection = returnUponSelection;
            ShowDebitPaymentMethods = showDebitPaymentMethods;
            MustSaveForLater = mustSaveForLater;
        }

        /// <summary>
        /// Public and writable, unlike the readonly fields above. Only the first constructor sets
        /// it.
        /// </summary>
        public AnalyticsFlow? AnalyticsFlow;
    }
}
