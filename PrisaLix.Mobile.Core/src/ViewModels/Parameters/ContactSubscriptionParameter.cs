/*
 * Carries an alert subscription change from screen to screen. The constructor fixes the account
 * state, category, current subscription state, subscription type and MFA eligibility. PhoneNumber
 * and EmailAddress stay settable, so a later step can fill in the contact detail it collects.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// The alert subscription being changed, and the contact detail collected for it.
    /// </summary>
    public sealed class ContactSubscriptionParameter
    {
        /// <summary>
        /// Leaving out the last two arguments gives a null phone number and false for MFA
        /// eligibility.
        /// </summary>
        public ContactSubscriptionParameter(AccountState accountState, string category, bool isSubscribed, NotificationSubscriptionType subscriptionType, string phoneNumber = null, bool isEligibleForMfa = false)
        {
            AccountState = accountState;
            Category = category;
            IsSubscribed = isSubscribed;
            SubscriptionType = subscriptionType;
            PhoneNumber = phoneNumber;
            IsEligibleForMfa = isEligibleForMfa;
        }

        public AccountState AccountState { get; }

        public string Category { get; }

        public bool IsSubscribed { get; }

        public NotificationSubscriptionType SubscriptionType { get; }

        public bool IsEligibleForMfa { get; }

        /// <summary>
        /// The number given to the constructor can be replaced afterwards.
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// The constructor never sets this, so it starts null.
        /// </summary>
        public string EmailAddress { get; set; }
    }
}
