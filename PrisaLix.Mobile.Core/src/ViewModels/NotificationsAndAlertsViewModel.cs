/*
 * Lists a profile's alert subscriptions and sends each switch change to the account mediator.
 * Prepare stores the known e-mail address and account; ViewAppearing loads the subscriptions and
 * builds one row per category found, and each row's callback runs UpdateSubscription. An SMS
 * change first opens a modal for another phone number, and an e-mail change opens a modal for an
 * address while none is known. Any other change goes to the mediator directly. The row list, the
 * e-mail address and the phone number are kept here and shared across these calls, and each change
 * ends with an analytics event.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using AnalyticsEvent = PrisaLix.Mobile.Core.Enums.AnalyticsEvent;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class NotificationsAndAlertsViewModel : BaseViewModel<ContactInformationParameter>
    {
        #region Private Member Variables

        private readonly IAccountMediator _accountMediator;

        public NotificationsAndAlertsViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
        }

        /// <summary>
        /// Sets both which categories can appear and the order of the rows; a category the server
        /// does not return is left out.
        /// </summary>
        private static readonly SubscriptionCategory[] SubscriptionCategoriesToDisplay =
        {
            SubscriptionCategory.AccountStatus, SubscriptionCategory.AutomatedPaymentReminders,
            SubscriptionCategory.ScheduledPaymentConfirmations, SubscriptionCategory.PaymentsDue,
            SubscriptionCategory.DebitCardExpiration, SubscriptionCategory.PastDue,
            SubscriptionCategory.MyAccountUpdates
        };

        /// <summary>
        /// Replaced as a whole when rows change, so the property setter raises a change
        /// notification.
        /// </summary>
        private List<SubscriptionViewModel> _subscriptions;
        private Account _account;
        /// <summary>
        /// Null or empty means no address is known yet, which sends the next e-mail change through
        /// the address modal.
        /// </summary>
        private string _emailAddress;
        /// <summary>
        /// Starts empty on each visit and is filled only from the other-phone modal.
        /// </summary>
        private string _phoneNumber;

        #endregion

        #region Public Member Variables

        public string EmailAddress
        {
            get => _emailAddress;
            set => _emailAddress = value;
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            private set => SetProperty(ref _phoneNumber, value);
        }

        public List<SubscriptionViewModel> Subscriptions
        {
            get => _subscriptions;
            private set => SetProperty(ref _subscriptions, value);
        }


        public bool IsOptInPending { get; } = false;

        /// <summary>
        /// Falls back to the enum's default value when no account was passed in.
        /// </summary>
        private Api.Enums.AccountState AccountState => _account?.AccountState ?? default;

        private bool IsEligibleForMfa { get; set; }

        #endregion

        #region Base Methods

        /// <summary>
        /// Only the e-mail address and account are taken; the phone number is not part of this
        /// parameter.
        /// </summary>
        public sealed override void Prepare(ContactInformationParameter parameter)
        {
            EmailAddress = parameter.EmailAddress;
            _account = parameter.Account;
        }

        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.SettingsItemNotificationsAndAlerts);

        /// <summary>
        /// Lists the profile's alert subscriptions in the fixed category order; each row's switches
        /// report their changes to UpdateSubscription.
        /// </summary>
        public sealed override async void ViewAppearing()
        {
            base.ViewAppearing();
            try
            {
                var subscriptions = await _accountMediator.GetSubscriptionsAsync();
                // Rows follow the array order, not the server's order: if only PastDue and
                // AccountStatus come back, the list holds AccountStatus then PastDue. A null
                // result from the mediator makes every lookup null, so the list ends up empty.
                Subscriptions = SubscriptionCategoriesToDisplay
                    .Select(category => (category, subscription: subscriptions?.FirstOrDefault(sub => sub.Category == category.Category)))
                    .Where(pair => pair.subscription != null)
                    .Select(pair => new SubscriptionViewModel(pair.category.Category, pair.subscription.SmsOptOut, pair.category.IsEmailSubscriptionAvailable,
                        pair.category.IsSmsSubscriptionAvailable, pair.subscription.EmailSubscription, pair.subscription.SmsSubscription)
                    {
                        CategoryLabel = pair.category.CategoryLabel,
                        SubscriptionChanging = (category, subscribed, notificationType) =>
                        {
                            UpdateSubscription(category, subscribed, notificationType);
                            // UpdateSubscription is async void, so the callback returns a finished
                            // task at once, before the modal or server call completes.
                            return System.Threading.Tasks.Task.CompletedTask;
                        }
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                // On failure Subscriptions keeps its previous value, which is null on the first
                // appearance.
                LogErrorException(ex);
            }
        }

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackState(AnalyticsState.PreferenceCenter);
        }
            
        #endregion

        #region Methods

        /// <summary>
        /// Picks one of three paths by subscription type and whether an e-mail address is known,
        /// then tracks analytics in every case, including when a modal was dismissed.
        /// </summary>
        private async void UpdateSubscription(
                string category,
                bool subscribed,
                NotificationSubscriptionType notificationType)
        {
            // Copies the list and reassigns it so the setter sees a new reference; the row objects
            // themselves are shared with the old list.
            void UpdateSubscriptionList()
            {
                var subscriptions = new List<SubscriptionViewModel>(Subscriptions);
                // Relies on the row for this category existing, since the change came from one;
                // First throws otherwise.
                var subscription = subscriptions.First(sub => sub.Category == category);

                if (notificationType == NotificationSubscriptionType.Email)
                    subscription.EmailSubscribed = subscribed;
                else
                    subscription.SmsSubscribed = subscribed;

                Subscriptions = subscriptions;
            }

            #region OtherPhone modal

            if (notificationType == NotificationSubscriptionType.Sms)
            {
                ContactSubscriptionParameter contactSubscriptionParameter = null;

                // The switch change shows on the row before the modal opens.
                UpdateSubscriptionList();
                contactSubscriptionParameter = new ContactSubscriptionParameter(
                    accountState: AccountState,
                    category: category,
                    isSubscribed: subscribed,
                    subscriptionType: notificationType,
                    isEligibleForMfa: IsEligibleForMfa);

                // The modal collects the other phone number and returns it.
                var result = await NavigationService.Navigate<AddOtherPhoneNumberViewModel, Account, AddOtherPhoneResultParameter>(_account);

                // A null result means no phone was returned; SMS is then turned off on every row
                // locally and nothing is sent.
                if (result != null ) 
                {
                    PhoneNumber = result.OtherPhone;
                    contactSubscriptionParameter.PhoneNumber = PhoneNumber;

                    // Once the modal has taken the other phone, every subscription, email ones
                    // included, is cleared locally before the single category is sent.
                    if (result.Success)
                    {
                        foreach (var child in Subscriptions)
                        {
                            child.EmailSubscribed = false;
                            child.SmsSubscribed = false;
                        }

                        // Only the changed category is sent, together with the new phone.
                        await _accountMediator.UpdateSubscriptions(AccountState, category, subscribed, notificationType, phone: PhoneNumber);
                    }
                }
                else
                {
                    // Turns SMS off on every row, not just the one that changed.
                    foreach (var child in Subscriptions)
                    {
                        child.SmsSubscribed = false;
                    }
                }
            }

            #endregion

            #region EmailAddress modal
            else if (notificationType == NotificationSubscriptionType.Email && string.IsNullOrEmpty(_emailAddress))
            {
                ContactSubscriptionParameter contactSubscriptionParameter = null;

                // The switch change shows on the row before the address modal opens.
                UpdateSubscriptionList();
                contactSubscriptionParameter = new ContactSubscriptionParameter(
                    accountState: AccountState,
                    category: category,
                    isSubscribed: subscribed,
                    subscriptionType: notificationType,
                    phoneNumber: null,
                    isEligibleForMfa: IsEligibleForMfa);

                // The modal collects the e-mail address and returns the parameter with it.
                var result = await NavigationService.Navigate<AddEmailAddressViewModel, ContactSubscriptionParameter,
                    ContactSubscriptionParameter>(contactSubscriptionParameter);

                // Storing the returned address means later e-mail changes skip the modal and take
                // the direct path.
                if(result != null)
                {
                    _emailAddress = result.EmailAddress;
                    await _accountMediator.UpdateSubscriptions(AccountState, category, subscribed, notificationType, email: _emailAddress);
                }
                else
                {
                    // Dismissing the modal turns e-mail off on every row locally and sends
                    // nothing.
                    foreach (var child in Subscriptions)
                    {
                        child.EmailSubscribed = false;
                    }
                }
            }

            #endregion

            #region All other subscriptions updates
            else
            {
                // Reached by any e-mail change once an address is known.
                UpdateSubscriptionList();
                await _accountMediator.UpdateSubscriptions(AccountState, category, subscribed, notificationType);
            }
            #endregion

            // Uses the value the user chose, whatever the modal or server outcome.
            TrackAnalyticsEvent(category, subscribed, notificationType);
        }

        /// <summary>
        /// E-mail changes are tracked for four categories only. Any non-e-mail change is tracked
        /// only for AccountStatus, and other categories produce no event.
        /// </summary>
        private void TrackAnalyticsEvent(string category, bool subscribed, NotificationSubscriptionType notificationType)
        {
            if (notificationType == NotificationSubscriptionType.Email)
            {
                TrackActionIfForCategory(
                    forCategory: SubscriptionCategory.PaymentsDue,
                    currentCategory: category,
                    subscribed: subscribed,
                    subscribedEvent: AnalyticsEvent.SubscribedPaymentDueEmailNotificationEnabled,
                    unsubscribedEvent: AnalyticsEvent.UnsubscribedPaymentDueEmailNotificationEnabled
                    );

                TrackActionIfForCategory(
                    forCategory: SubscriptionCategory.PastDue,
                    currentCategory: category,
                    subscribed: subscribed,
                    subscribedEvent: AnalyticsEvent.SubscribedPastDueEmailNotificationEnabled,
                    unsubscribedEvent: AnalyticsEvent.UnsubscribedPastDueEmailNotificationEnabled
                    );

                TrackActionIfForCategory(
                    forCategory: SubscriptionCategory.DebitCardExpiration,
                    currentCategory: category,
                    subscribed: subscribed,
                    subscribedEvent: AnalyticsEvent.SubscribedDebitExpireEmailNotificationEnabled,
                    unsubscribedEvent: AnalyticsEvent.UnsubscribedEmailNotificationEnabled
                    );

                TrackActionIfForCategory(
                    forCategory: SubscriptionCategory.MyAccountUpdates,
                    currentCategory: category,
                    subscribed: subscribed,
                    subscribedEvent: AnalyticsEvent.SubscribedMyAccountUpdatesEmailNotificationEnabled,
                    unsubscribedEvent: AnalyticsEvent.UnsubscribedMyAccountUpdatesEmailNotificationEnabled
                    );
            }
            else
            {
                TrackActionIfForCategory(
                    forCategory: SubscriptionCategory.AccountStatus,
                    currentCategory: category,
                    subscribed: subscribed,
                    subscribedEvent: AnalyticsEvent.SubscribedAccountStatusEmailNotificationEnabled,
                    unsubscribedEvent: AnalyticsEvent.UnsubscribedAccountStatusEmailNotificationEnabled
                    );
            }
        }

        private void TrackActionIfForCategory(
                string forCategory,
                string currentCategory,
                bool subscribed,
                AnalyticsEvent subscribedEvent,
                AnalyticsEvent unsubscribedEvent)
        {
            // Compares category keys as strings, so at most one of the caller's checks matches for
            // a given change.
            if (currentCategory == forCategory)
            {
                var action = subscribed ? subscribedEvent : unsubscribedEvent;
                AnalyticsService.TrackEvent(action);
            }
        }
            
        #endregion
    }
}
