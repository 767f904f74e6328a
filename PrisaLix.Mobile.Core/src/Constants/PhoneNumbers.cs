/*
 * Customer service numbers as eleven digits with a leading 1 and no separators; callers format
 * them for display or dialing.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class PhoneNumbers
    {
        public const string CustomerServicePhoneNumber = "18005550100";

        /// <summary>
        /// A null const, unlike the others here, so code that reads it must deal with null before
        /// using any string member.
        /// </summary>
        public const string CustomerServicePhoneWord = null;

        public const string CustomerServicePhoneNumberForTotalLossAccounts = "18005550101";

        public const string CustomerServicePhoneNumberForChargeOffAccounts = "18005550102";

        public const string CustomerServicePhoneNumberForBankruptAccounts = "18005550103";

        public const string CustomerServicePhoneNumberForGroundedAccounts = "18005550104";

        public const string AutomatedCustomerServicePhoneNumber = "18005550105";

        public const string ChatBotPhoneNumber = "18005550106";

        public const string LegacyAPPCustomerServicePhoneNumber = "18005550107";
    }
}
