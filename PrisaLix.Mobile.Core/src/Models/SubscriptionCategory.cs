/*
 * Describes a notification subscription category: its server name, display label, optional
 * disclaimer and description, and whether email and SMS subscriptions are offered. All values are
 * fixed at construction. Seven shared static instances are built by Create, and a category
 * converts implicitly to its name string.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class SubscriptionCategory
    {
        readonly string _category;
        readonly string _categoryLabel;
        readonly string _categoryDisclaimer;
        readonly string _categoryDescription;
        readonly bool _isEmailAvailable;
        readonly bool _isSmsAvailable;

        /// <summary>
        /// No argument is checked, so a null name or label is stored as given.
        /// </summary>
        public SubscriptionCategory(string category, string categoryLabel, string categoryDisclaimer,
            string categoryDescription, bool isEmailSubscriptionAvailable, bool isSmsSubscriptionAvailable)
        {
            _category = category;
            _categoryLabel = categoryLabel;
            _categoryDisclaimer = categoryDisclaimer;
            _categoryDescription = categoryDescription;
            _isEmailAvailable = isEmailSubscriptionAvailable;
            _isSmsAvailable = isSmsSubscriptionAvailable;
        }

        /// <summary>
        /// Create takes the field's name, so renaming a field changes its category string too. Each
        /// instance gets a spaced label, no disclaimer or description, and both channels turned on.
        /// </summary>
        public static readonly SubscriptionCategory AccountStatus = Create(nameof(AccountStatus));
        public static readonly SubscriptionCategory AutomatedPaymentReminders = Create(nameof(AutomatedPaymentReminders));
        public static readonly SubscriptionCategory ScheduledPaymentConfirmations = Create(nameof(ScheduledPaymentConfirmations));
        public static readonly SubscriptionCategory PaymentsDue = Create(nameof(PaymentsDue));
        public static readonly SubscriptionCategory DebitCardExpiration = Create(nameof(DebitCardExpiration));
        public static readonly SubscriptionCategory PastDue = Create(nameof(PastDue));
        public static readonly SubscriptionCategory MyAccountUpdates = Create(nameof(MyAccountUpdates));

        /// <summary>
        /// A category the server names; its label is the name spaced out ("Past Due").
        /// </summary>
        private static SubscriptionCategory Create(string category) =>
            new SubscriptionCategory(category, Extensions.StringExtensions.ToSpacedString(category), null, null, true, true);

        /// <summary>
        /// A category stands for its name where the name is compared.
        /// </summary>
        public static implicit operator string(SubscriptionCategory subscriptionCategory) => subscriptionCategory?.Category;

        /// <summary>
        /// The implicit conversion returns this value, or null for a null category, so comparing a
        /// null category with a string does not throw.
        /// </summary>
        public string Category => _category;

        public string CategoryLabel => _categoryLabel;

        public string CategoryDisclaimer => _categoryDisclaimer;

        public string CategoryDescription => _categoryDescription;

        /// <summary>
        /// Both flags are true for every shared instance; only a category built directly through
        /// the constructor can turn a channel off.
        /// </summary>
        public bool IsEmailSubscriptionAvailable => _isEmailAvailable;

        public bool IsSmsSubscriptionAvailable => _isSmsAvailable;
    }
}
