using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Asks for the payment amounts offered to the customer.
    /// </summary>
    public sealed class PaymentFormRequest
    {
        public string Email { get; set; }

        public ProductType ProductType { get; set; }
    }
}
