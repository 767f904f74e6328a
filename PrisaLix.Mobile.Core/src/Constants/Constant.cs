namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The support numbers the support tab dials, as phone links.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// The contract type of a partner contract that gets the purchase-quote redirect.
        /// </summary>
        public const string PartnerNissanContractCode = "Nissan";

        public const string GROUNDED_PHONE_NUMBER = "tel:" + ContactDetails.ClientServicesNumberDisplay;

        public const string CARRIER_PHONE_NUMBER = "tel:" + ContactDetails.ClientServicesNumberDisplay;
    }
}
