namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The support numbers the support tab dials, as phone links.
    /// </summary>
    public static class Constant
    {
        public const string GROUNDED_PHONE_NUMBER = "tel:" + ContactDetails.ClientServicesNumberDisplay;

        public const string CARRIER_PHONE_NUMBER = "tel:" + ContactDetails.ClientServicesNumberDisplay;
    }
}
