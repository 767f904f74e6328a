namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The fields of the make-payment form, each with its id, caption and placeholder, and whether
    /// the account's card has a refinance contract number to show.
    /// </summary>
    public sealed class MakePaymentForm
    {
        public MakePaymentForm(PaymentFormField amountToPay, PaymentFormField paymentMethod, PaymentFormField paymentDate, bool hasRefinanceContractNumber)
        {
            AmountToPay = amountToPay;
            PaymentMethod = paymentMethod;
            PaymentDate = paymentDate;
            HasRefinanceContractNumber = hasRefinanceContractNumber;
        }

        public PaymentFormField AmountToPay { get; }

        public PaymentFormField PaymentMethod { get; }

        public PaymentFormField PaymentDate { get; }

        public bool HasRefinanceContractNumber { get; }
    }

    /// <summary>
    /// One field of a payment form: the id its validation is reported under, its caption and its
    /// placeholder.
    /// </summary>
    public sealed class PaymentFormField
    {
        public PaymentFormField(string id, string label, string placeholder)
        {
            Id = id;
            Label = label;
            Placeholder = placeholder;
        }

        public string Id { get; }

        public string Label { get; }

        public string Placeholder { get; }
    }
}
