/*
 * Holds one notification category's e-mail and text subscription switches. A switch press doesn't
 * change state by itself: the toggle setter passes category, requested value and channel to
 * SubscriptionChanging, and the switch only moves once the owner sets EmailSubscribed or
 * SmsSubscribed, which notify under the toggle property's name. SubscriptionChanging has to be
 * assigned before any toggle is set. The class also shows a disclaimer alert for the category and
 * builds view identifiers from the category name.
 */
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class SubscriptionViewModel : MvxViewModel
    {
        /// <summary>
        /// Receives category, requested state and channel; the returned task is discarded, not
        /// awaited.
        /// </summary>
        public Func<string, bool, NotificationSubscriptionType, Task> SubscriptionChanging;

        private string _categoryDescription;

        private string _categoryDisclaimer;

        private string _categoryLabel;

        private bool _emailSubscribed;

        private bool _smsSubscribed;
        public SubscriptionViewModel(string category, bool smsOptOut, bool isEmailSubscriptionAvailable, bool isSmsSubscriptionAvailable, bool emailSubscribed, bool smsSubscribed)
        {
            Category = category;
            SmsOptOut = smsOptOut;
            IsEmailSubscriptionAvailable = isEmailSubscriptionAvailable;
            IsSmsSubscriptionAvailable = isSmsSubscriptionAvailable;
            _emailSubscribed = emailSubscribed;
            _smsSubscribed = smsSubscribed;
            DisplayDisclaimerCommand = new MvxCommand(DisplayDisclaimer);
        }

        public IMvxCommand DisplayDisclaimerCommand { get; }

        public string Category { get; }

        public bool SmsOptOut { get; }

        public bool IsEmailSubscriptionAvailable { get; }

        public bool IsSmsSubscriptionAvailable { get; }

        public string CategoryLabel
        {
            get => _categoryLabel;
            set => SetProperty(ref _categoryLabel, value);
        }

        public string CategoryDisclaimer
        {
            set => SetProperty(ref _categoryDisclaimer, value);
        }

        public string CategoryDescription
        {
            get => _categoryDescription;
            set => SetProperty(ref _categoryDescription, value);
        }

        public bool EmailSubscribed
        {
            // Notifies under EmailSubscribedToggle, so listeners of that property see the
            // confirmed value.
            set => SetProperty(ref _emailSubscribed, value, nameof(EmailSubscribedToggle));
        }

        public bool EmailSubscribedToggle
        {
            get => _emailSubscribed;
            set
            {
                // Setting the value it already holds makes no call, so writing back the confirmed
                // state starts no second request.
                if (value == _emailSubscribed)
                    return;
                // _emailSubscribed is left untouched here, so the getter keeps returning the old
                // value until the owner confirms through EmailSubscribed.
                _ = SubscriptionChanging(Category, value, NotificationSubscriptionType.Email);
            }
        }

        public bool SmsSubscribed
        {
            // Notifies under SmsSubscribedToggle, the property the text switch toggles through.
            set => SetProperty(ref _smsSubscribed, value, nameof(SmsSubscribedToggle));
        }

        public bool SmsSubscribedToggle
        {
            get => _smsSubscribed;
            set
            {
                if (value == _smsSubscribed)
                    return;
                _ = SubscriptionChanging(Category, value, NotificationSubscriptionType.Sms);
            }
        }

        /// <summary>
        /// The e-mail and text switch rows are drawn fully; a lower value would grey them out.
        /// </summary>
        public float SwitchOpacity => 1f;

        /// <summary>
        /// True only once a non-empty disclaimer has been set through CategoryDisclaimer.
        /// </summary>
        public bool ButtonImageVisiblity => string.IsNullOrEmpty(_categoryDisclaimer) == false;

        /// <summary>
        /// Fills the disclaimer format with the category label, its disclaimer text and the
        /// Pacific, Eastern, Central and Mountain text constants; the alert's task is not awaited.
        /// </summary>
        private void DisplayDisclaimer() => UserDialogs.Instance.AlertAsync(string.Format(SettingsResources.SubscriptionDisclaimer, _categoryLabel, _categoryDisclaimer,
            ApplicationEnumTextConstants.Pacific, ApplicationEnumTextConstants.Eastern, ApplicationEnumTextConstants.Central, ApplicationEnumTextConstants.Mountain), SettingsResources.DisclaimerTitle);

        /// <summary>
        /// Both headers depend on IsSmsSubscriptionAvailable alone: true picks the coming-soon
        /// resources, false the plain ones.
        /// </summary>
        public string EmailHeader => !IsSmsSubscriptionAvailable
            ? SettingsResources.EmailHeader
            : SettingsResources.EmailHeaderWithComingSoon;

        public string SmsHeader => !IsSmsSubscriptionAvailable
            ? SettingsResources.SmsHeader
            : SettingsResources.SmsHeaderWithComingSoon;


        /// <summary>
        /// Each identifier is the Subscription resource text, the category and a suffix, e.g.
        /// category Alerts gives that text followed by AlertsLabel.
        /// </summary>
        public string CategoryLabelId => $"{SettingsResources.Subscription}{Category}Label";

        public string CategoryDisclaimerId => $"{SettingsResources.Subscription}{Category}Disclaimer";

        public string CategoryDescriptionId => $"{SettingsResources.Subscription}{Category}Description";

        public string EmailLabelId => $"{SettingsResources.Subscription}{Category}HeaderEmailLabel";

        public string EmailSwitchId => $"{SettingsResources.Subscription}{Category}HeaderEmailSwitch";

        public string SmsLabelId => $"{SettingsResources.Subscription}{Category}HeaderSmsLabel";

        public string SmsSwitchId => $"{SettingsResources.Subscription}{Category}HeaderSmsSwitch";
    }
}
