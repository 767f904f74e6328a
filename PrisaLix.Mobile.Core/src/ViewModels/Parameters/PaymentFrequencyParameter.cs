using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Frequency used by the payment frequency screen, seeded from the account and overridden by an
    /// explicit choice.
    /// </summary>
    public sealed class PaymentFrequencyParameter
    {
        PaymentFrequencyType selectedPaymentFrequency = PaymentFrequencyType.Unknown;

        string allowCode = string.Empty;

        bool isChargeOff;

        public PaymentFrequencyType SelectedPaymentFrequency 
        { 
            get => selectedPaymentFrequency;
            set 
            {
                // Values without a value are dropped, keeping Unknown or the prior choice.
                if (!value.HasValue())
                {
                    return;
                }

                selectedPaymentFrequency = value;
            } 
        }

        public string AllowCode { get => allowCode; set => allowCode = value; }

        public bool IsChargeOff { get => isChargeOff; set => isChargeOff = value; }

        public decimal? RegularPaymentAmount { get; set; }


        public PaymentFrequencyParameter(Account account, PaymentFrequencyType paymentFrequency)
        {
            // Must run first: the charge-off flag decides whether the account frequency is used
            // below.
            IsChargeOff = account.ChargeOff;

            // The first Screen of the Flow Uses the Account's Payment Frequency
            SelectedPaymentFrequency = isChargeOff ? PaymentFrequencyType.Unknown : account.PaymentFrequency;

            // ONLY applicable on the Payment Frequency Screen
            AllowCode = account.RecurringFrequencyAllowCode;

            // Checking for subsequent flow actions - defaults to Account Payment Frequency
            // This parameter is only used when the user wants to edit their payment frequency from a point further along in the flow.
            // This screen will return to a payment flow screen, in which SelectedPaymentFrequency can then be used to initialize the parameters for Make Payment.
            if (paymentFrequency.HasValue())
            {
                // An explicit frequency wins over the account's, even for a charged-off account.
                SelectedPaymentFrequency = paymentFrequency;
            }
        }
    }
}
