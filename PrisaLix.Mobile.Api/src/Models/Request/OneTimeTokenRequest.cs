/*
 * Immutable request carrying the vehicle, account and mileage figures for a one-time token. The
 * constructor copies each argument into a read-only property, so every value must be known when it
 * is built.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Asks for a one-time token that opens a partner's purchase quote for the vehicle.
    /// </summary>
    public sealed class OneTimeTokenRequest
    {
        public OneTimeTokenRequest(string vin, ProductType productType, long accountNumber, int remainingMonths, int milesPerYear, int totalContractMileage, int maturityMileage, PartnerCodeEnum partnerCode)
        {
            Vin = vin;
            ProductType = productType;
            AccountNumber = accountNumber;
            RemainingMonths = remainingMonths;
            MilesPerYear = milesPerYear;
            TotalContractMileage = totalContractMileage;
            MaturityMileage = maturityMileage;
            PartnerCode = partnerCode;
        }

        public string Vin { get; }

        public ProductType ProductType { get; }

        /// <summary>
        /// A long here, while other requests shown hold account numbers as strings.
        /// </summary>
        public long AccountNumber { get; }

        public int RemainingMonths { get; }

        public int MilesPerYear { get; }

        public int TotalContractMileage { get; }

        public int MaturityMileage { get; }

        public PartnerCodeEnum PartnerCode { get; }
    }
}
