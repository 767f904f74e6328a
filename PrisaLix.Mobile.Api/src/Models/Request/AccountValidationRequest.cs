using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// The account whose details are to be validated.
    /// </summary>
    public sealed class AccountValidationRequest
    {
        public AccountValidationRequest(ProductType productType, string accountNumber)
        {
            ProductType = productType;
            AccountNumber = accountNumber;
        }

        public ProductType ProductType { get; }

        public string AccountNumber { get; }
    }
}
