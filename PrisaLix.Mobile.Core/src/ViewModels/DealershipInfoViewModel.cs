/*
 * Shows the dealer contact details of an account received on navigation and lets the user call the
 * dealer, open the address in maps, check recalls, or open the service scheduling page. Prepare
 * stores the account and then builds a display name, a one-line address and a formatted phone
 * number into bindable properties. The commands later read those fields, so they depend on Prepare
 * having run first. The recall command first opens a notice page that returns a bool, and it opens
 * the recall URL only when that result is true.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using MvvmCross.Commands;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class DealershipInfoViewModel : BaseViewModel<Account>
    {
        private Account _account;
        private string _dealerName;
        private string _dealerAddress;
        private string _dealerPhoneNumber;

        public Account Account
        {
            // Write-only; LoadData and the commands read the backing field directly rather than
            // through a getter.
            set => SetValue(ref _account, value, true);
        }

        public string DealerName
        {
            get => _dealerName;
            set => SetValue(ref _dealerName, value, false);
        }

        public string DealerAddress
        {
            get => _dealerAddress;
            set => SetValue(ref _dealerAddress, value, false);
        }

        public string DealerPhoneNumber
        {
            get => _dealerPhoneNumber;
            set => SetValue(ref _dealerPhoneNumber, value, false);
        }

        public IMvxCommand GoToPhoneCommand { get; private set; }
        public IMvxCommand GoToAddressCommand { get; private set; }
        public IMvxAsyncCommand CheckRecallInformationCommand { get; private set; }
        public IMvxAsyncCommand ScheduleServiceCommand { get; private set; }

        /// <summary>
        /// Service scheduling is offered only while the device helper reports development mode, so
        /// in normal builds the command exists but is not meant to be reachable.
        /// </summary>
        public bool IsScheduleServiceAvailable => _deviceHelper.IsDevelopmentModeEnabled;

        private IDeviceHelper _deviceHelper;

        public DealershipInfoViewModel(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
            GoToPhoneCommand = new MvxCommand(GoToPhone);
            GoToAddressCommand = new MvxAsyncCommand(GoToAddress);
            CheckRecallInformationCommand = new MvxAsyncCommand(CheckRecallInformation);
            ScheduleServiceCommand = new MvxAsyncCommand(ScheduleService);
        }

        public override void Prepare(Account parameter)
        {
            // Account must be stored before LoadData, because LoadData dereferences
            // _account.Dealer.
            Account = parameter;
            LoadData();
        }

        protected override string TitleLocalizationResource => nameof(LocalizationResources.DealerInfo_PageTitle);

        public override void SendAnalytics()
        {
            Track(AnalyticsGroups.DealerInfo, MethodBase.GetCurrentMethod().DeclaringType.Name);
        }

        private async Task CheckRecallInformation()
        {
            Track(AnalyticsGroups.DealerInfo, AnalyticsProperties.CheckRecallInformation);

            Analytics.TrackEvent(AnalyticsGroups.DealerInfo,
                                  new System.Collections.Generic.Dictionary<string, string> { { AnalyticsProperties.CheckRecallInformation, AnalyticsProperties.DealerCheckRecall } });

            // The recall notice comes first; the recall page opens when the customer asks for it
            // there.
            if (!await NavigationService.Navigate<RecallInformationViewModel, Account, bool>(_account))
            {
                return;
            }

            // RecallUrl must be an absolute URL; a relative or malformed value makes the Uri
            // constructor throw, which ends the command after the notice page has already returned
            // true.
            var uri = new Uri(_account.Vehicle.RecallUrl, UriKind.Absolute);

            await Xamarin.Essentials.Browser.OpenAsync(uri.AbsoluteUri, Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
        }

        private async Task ScheduleService()
        {
            // The URL string goes to the browser as is, without the absolute-URI check used for
            // the recall link.
            await Xamarin.Essentials.Browser.OpenAsync(_account.ScheduleServiceUrl, Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
        }

        /// <summary>
        /// Opens the dealer's address in the maps app.
        /// </summary>
        private Task GoToAddress() => Xamarin.Essentials.Launcher.OpenAsync($"http://maps.apple.com/?address={Uri.EscapeDataString(_dealerAddress)}");

        private void GoToPhone()
        {
            // This only publishes the formatted number; dialing is left to whatever subscribes to
            // CallDialMessage.
            Messenger.Publish(new Core.Messages.CallDialMessage(this, _dealerPhoneNumber));

            Analytics.TrackEvent(AnalyticsGroups.DealerInfo,
                                  new System.Collections.Generic.Dictionary<string, string> { { AnalyticsProperties.Call, AnalyticsProperties.DealerCall } });

        }

        private void LoadData()
        {
            // Interpolation turns a null dealer name into an empty string instead of null.
            DealerName = $"{_account.Dealer.DealerName}";
            // Street and city are joined by a space, not a comma, e.g. "12 Main St" and
            // "Springfield", "IL", "62701" give "12 Main St Springfield, IL 62701".
            DealerAddress = $"{_account.Dealer.DealerAddress}" +
                $" {_account.Dealer.DealerCity}, {_account.Dealer.DealerState} {_account.Dealer.DealerZip}";
            // Area code and local number are joined before formatting, e.g. "555" and "1234567"
            // give "5551234567", which is then passed to FormatUsPhoneNumber.
            DealerPhoneNumber = $"{_account.Dealer.DealerPhoneAreaCode}{_account.Dealer.DealerPhoneNumber}".FormatUsPhoneNumber();
        }
    }
}
