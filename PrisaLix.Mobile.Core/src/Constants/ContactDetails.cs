namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Phone numbers as shown to the customer.
    /// </summary>
    public static class ContactDetails
    {
        public const string ClientServicesNumberDisplay = "1-800-555-0100";
    }
}
