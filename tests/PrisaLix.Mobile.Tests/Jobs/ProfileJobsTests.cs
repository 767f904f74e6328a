/*
 * Runs the Profile tab's jobs against a LocalApiServer whose Answer routes by path and method and
 * answers every write with 200 "{}". Each test registers the app with RegisterApp, loads the
 * profile through IAccountMediator when the screen needs an account, and drives the view model's
 * commands. Many of those commands finish in the background, so Until polls for the expected
 * state, and navigation is read from JobHost.NavigationRecorder. The data-sharing test replaces
 * navigation with a real MvxNavigationService over ShownPresenter, so the consent screens it opens
 * exist and can be driven.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using Xunit;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The Profile tab's jobs (contact information, notification preferences, change password,
    /// unlinking, data-sharing consent, and the account the tab works on) through their view
    /// models, mediators and the API part, against a local server.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class ProfileJobsTests
    {
        /// <summary>
        /// The first account, 1002, is Closed and the second, 1001, is Open and has contact info. A
        /// tab that picks the first open account therefore lands on 1001, not on the first in the
        /// list.
        /// </summary>
        private const string ProfileReply = @"{""firstName"":""Jane"",""emailAddress"":""jane.doe@example.com"",""accounts"":[
            {""accountNumber"":1002,""accountNumberString"":""1002"",""accountStatusCode"":""Closed"",""productType"":""NextGen""},
            {""accountNumber"":1001,""accountNumberString"":""1001"",""accountStatusCode"":""Open"",""productType"":""NextGen"",
             ""contactInfo"":{""address"":""1200 Example Avenue"",""city"":""Austin"",""state"":""TX"",""zip"":""78701"",""homePhone"":""5125550110""}}]}";

        /// <summary>
        /// One subscription row: AccountStatus, with email on and SMS off.
        /// </summary>
        private const string SubscriptionsReply = @"[{""category"":""AccountStatus"",""subscriptionType"":""Account"",""emailSubscription"":true,""smsSubscription"":false}]";

        /// <summary>
        /// Two policies: a length of 8 to 32 characters and at least one digit. "short1" has a
        /// digit but only 6 characters, so it fails the first.
        /// </summary>
        private const string PoliciesReply = @"[{""regex"":""^.{8,32}$"",""passwordRuleTypeCode"":""MinimumLength"",""integerValue"":8,""maximumValue"":32},{""regex"":""[0-9]""}]";

        /// <summary>
        /// The checks run in order, and the subscription route is matched only for GET, so the
        /// PATCH to it falls through to 200 "{}". Any path containing "factors" gets an empty
        /// array.
        /// </summary>
        private static (int, string) Answer(LocalApiServer.Request request) =>
            request.Path.Contains("GetUserProfile") ? (200, ProfileReply)
            : request.Path.Contains("Account_GetPolicies") ? (200, PoliciesReply)
            : request.Method == "GET" && request.Path.StartsWith("/SubscriptionAPIURL") ? (200, SubscriptionsReply)
            : request.Path.Contains("factors") ? (200, "[]")
            : (200, "{}");

        /// <summary>
        /// Keeps the screens shown, which the test then answers.
        /// </summary>
        private sealed class ShownPresenter : IMvxViewPresenter
        {
            /// <summary>
            /// Collects view model instances in the order they are shown.
            /// </summary>
            public List<IMvxViewModel> Shown { get; } = new List<IMvxViewModel>();

            public Task<bool> Show(MvxViewModelRequest request)
            {
                // MvxNavigationService builds the view model before showing it, so its requests
                // here are instance requests and the cast reaches the instance the test then
                // drives.
                Shown.Add(((MvxViewModelInstanceRequest)request).ViewModelInstance);
                return Task.FromResult(true);
            }

            public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        }

        /// <summary>
        /// Adds fakes for the time and culture services and lazily registers NotificationProvider,
        /// so screens that raise notifications get real items.
        /// </summary>
        private static IMvxIoCProvider RegisterApp()
        {
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton(PlatformFake.Of<ITimeService>());
            ioc.RegisterSingleton(PlatformFake.Of<PrisaLix.Mobile.Core.Interfaces.ICultureResourceProvider>());
            ioc.LazyConstructAndRegisterSingleton<PrisaLix.Mobile.Core.Interfaces.INotificationProvider, PrisaLix.Mobile.Core.Services.NotificationProvider>();
            return ioc;
        }

        /// <summary>
        /// Polls up to 100 times at 50 ms (about 5 s) and returns quietly on timeout; the
        /// assertions that follow report the failure.
        /// </summary>
        private static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// The profile must be loaded first, or GetAccount(1001) would have no account to find;
        /// Initialize then fills the fields from that account's contact info.
        /// </summary>
        private static async Task<UpdateContactInfoViewModel> OpenContactInfo()
        {
            var ioc = RegisterApp();
            await ioc.Resolve<IAccountMediator>().GetProfileAsync(true);
            var contactInfo = ioc.IoCConstruct<UpdateContactInfoViewModel>();
            contactInfo.Prepare(ioc.Resolve<IAccountMediator>().GetAccount(1001));
            await contactInfo.Initialize();
            return contactInfo;
        }

        [Fact]
        public async Task TheProfileTabWorksOnTheFirstOpenAccount()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var profile = RegisterApp().IoCConstruct<ProfileTabViewModel>();
                profile.ViewAppearing();
                // ViewAppearing starts the profile load in the background, so the selected account
                // appears only later.
                await Until(() => profile.SelectedAccount != null);

                Assert.Equal(1001L, profile.SelectedAccount?.AccountNumber);
                Assert.True(profile.IsUnlinkAccountButtonEnabled);
            }
        }

        /// <summary>
        /// True once any recorded navigation call is named Close, which here means the contact info
        /// screen closed itself.
        /// </summary>
        private static bool Closed => JobHost.NavigationRecorder.Calls.Any(call => call.Method.Name == "Close");

        [Fact]
        public async Task UnlinkingTheSelectedLoanReachesTheServerThenSignsOut()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var profile = RegisterApp().IoCConstruct<ProfileTabViewModel>();
                profile.ViewAppearing();
                await Until(() => profile.SelectedAccount != null);

                // Answers the unlink dialog with Option2Click, which this test treats as the
                // confirmation; the request and the sign-out navigation then run in the
                // background.
                profile.UnlinkDialogDismissedCommand.Execute(DialogOptionResult.Option2Click);
                await Until(() => JobHost.NavigationRecorder.Calls.Any());

                var sent = server.Requests.Single(r => r.Path == "/AuthenticationAPIBaseURL/UnlinkAccount");
                // The account number goes out as a string in a POST body, and the single
                // navigation that follows is to LoginViewModel.
                Assert.Equal(("POST", "{\"accountNum\":\"1001\"}"), (sent.Method, sent.Body));
                Assert.Equal(typeof(LoginViewModel), JobHost.NavigationRecorder.Calls.Single().Method.GetGenericArguments()[0]);
            }
        }

        [Fact]
        public async Task TheDataSharingSwitchAsksForConsentAndShowsWhatIsStored()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var ioc = RegisterApp();
                var presenter = new ShownPresenter();
                // A real navigation service over ShownPresenter constructs each consent screen, so
                // the test can run its commands and not just record the call.
                ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(new MvxViewModelLoader()) { ViewPresenter = presenter });
                await ioc.Resolve<IAccountMediator>().CaliforniaOptInAsync(false);
                var profile = ioc.IoCConstruct<ProfileTabViewModel>();

                // The first switch-on shows a consent screen and Cancel dismisses it; the second
                // switch-on must show a fresh one, counted as the second shown.
                profile.ToggleDataShare = true;
                await Until(() => presenter.Shown.Count == 1);
                await ((DataSharingPermissionsViewModel)presenter.Shown[0]).CancelCommand.ExecuteAsync();
                profile.ToggleDataShare = true;
                await Until(() => presenter.Shown.Count == 2);
                var consent = (DataSharingPermissionsViewModel)presenter.Shown[1];
                // Ticks the consent box before OptIn; the switch turns on only after OptIn
                // completes, which the test waits for.
                consent.OnDataSharingCheckedCommand.Execute(true);
                await consent.OptInCommand.ExecuteAsync();
                await Until(() => profile.ToggleDataShare);

                Assert.True(profile.ToggleDataShare);
                Assert.True(await ioc.Resolve<IAccountMediator>().GetDataShareEnrolled("1001", false));
            }
        }

        [Fact]
        public async Task ContactInfoSavesTheEditedAddressAndPickedStateForTheAccount()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var contactInfo = await OpenContactInfo();
                // The fields start from account 1001's contact info, and the region list has to
                // contain its state so it can be picked.
                Assert.Equal(("1200 Example Avenue", "TX"), (contactInfo.AddressLineOneField.Value, contactInfo.GeoRegionField.Value));
                Assert.Contains("TX", contactInfo.GeoRegionList);

                contactInfo.CityField.Value = "Dallas";
                contactInfo.AddressLineTwo = "Suite 300";
                // The recorder returns "CA" as the region picker's result; the picker itself is
                // opened with the current region, TX (checked below).
                JobHost.NavigationRecorder.Answer = "CA";
                await contactInfo.GoToAccountGeoRegionCommand.ExecuteAsync();
                await contactInfo.UpdateContactInfoCommand.ExecuteAsync();

                // The one update request carries the edited city, the second address line, the
                // picked state and the account number.
                var sent = server.Requests.Single(r => r.Path == "/UserProfileApiBaseUrl/UpdateContactInfo");
                Assert.Contains("\"Dallas\"", sent.Body);
                Assert.Contains("\"Suite 300\"", sent.Body);
                Assert.Contains("\"state\":\"CA\"", sent.Body);
                var picker = JobHost.NavigationRecorder.Calls.First();
                Assert.Equal((typeof(ContactInfoGeoRegionViewModel), "TX"), (picker.Method.GetGenericArguments()[0], ((RegionAndCountry)picker.Args[0]).Region));
                Assert.Contains("\"1001\"", sent.Body);
                Assert.True(Closed);
            }
        }

        [Fact]
        public async Task ContactInfoStaysOpenWhenAFieldOrTheServerRefusesIt()
        {
            // Only UpdateContactInfo is refused with a 400; every other route goes through Answer.
            using (var server = new LocalApiServer(r => r.Path.EndsWith("/UpdateContactInfo") ? (400, @"{""message"":""The request is invalid.""}") : Answer(r)))
            {
                var contactInfo = await OpenContactInfo();

                // An empty first address line and a nine-digit cell phone both fail validation, so
                // no request is sent.
                contactInfo.AddressLineOneField.Value = "";
                contactInfo.CellPhoneField.Value = "512555014";
                await contactInfo.UpdateContactInfoCommand.ExecuteAsync();

                Assert.True(contactInfo.AddressLineOneField.HasError);
                Assert.True(contactInfo.CellPhoneField.HasError);
                Assert.DoesNotContain(server.Requests, r => r.Path.EndsWith("/UpdateContactInfo"));

                // With valid values the request goes out, but the server's 400 keeps the screen
                // open, so no Close is recorded.
                contactInfo.AddressLineOneField.Value = "1200 Example Avenue";
                contactInfo.CellPhoneField.Value = "5125550147";
                await contactInfo.UpdateContactInfoCommand.ExecuteAsync();

                Assert.Contains(server.Requests, r => r.Path.EndsWith("/UpdateContactInfo"));
                Assert.False(Closed);
            }
        }

        /// <summary>
        /// The password screen of the signed-in profile, once its rules are built.
        /// </summary>
        private static async Task<ManageMyAccountViewModel> OpenManageMyAccount()
        {
            var ioc = RegisterApp();
            await ioc.Resolve<IAccountMediator>().GetProfileAsync(true);
            var manage = ioc.IoCConstruct<ManageMyAccountViewModel>();
            manage.Prepare(new ManageMyAccountParameter("jane.doe@example.com"));
            // ConfirmPassword stays null until the policy reply has been turned into fields, so
            // the helper waits for it before returning.
            manage.SendAnalytics();
            await Until(() => manage.ConfirmPassword != null);
            return manage;
        }

        [Fact]
        public async Task ChangePasswordSendsTheHashedPasswordsOnceThePolicyIsMet()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var manage = await OpenManageMyAccount();

                manage.CurrentPassword.Value = "Passw0rd!";
                // "short1" fails the 8-character policy, so no change-password request is made.
                manage.NewPassword.Value = "short1";
                manage.ConfirmPassword.Value = "short1";
                await manage.UpdatePasswordCommand.ExecuteAsync();
                Assert.DoesNotContain(server.Requests, r => r.Path == "/ChangePassword");

                manage.NewPassword.Value = "Newpassw0rd!";
                manage.ConfirmPassword.Value = "Newpassw0rd!";
                await manage.UpdatePasswordCommand.ExecuteAsync();

                // The body names newPassword but contains neither password in plain text. On
                // success the new-password field is cleared and a notification is raised.
                var sent = server.Requests.Single(r => r.Path == "/ChangePassword");
                Assert.Contains("newPassword", sent.Body, StringComparison.OrdinalIgnoreCase);
                Assert.DoesNotContain("Passw0rd!", sent.Body);
                Assert.DoesNotContain("Newpassw0rd!", sent.Body);
                Assert.Equal(string.Empty, manage.NewPassword.Value);
                Assert.True(manage.HasNotifications);
            }
        }

        [Fact]
        public async Task AWrongCurrentPasswordShowsItsMessageAndKeepsTheNewOne()
        {
            // A 400 from ChangePassword is shown as the incorrect-current-password message on the
            // current password field, and the typed new password is kept.
            using (var server = new LocalApiServer(r => r.Path == "/ChangePassword" ? (400, @"{""message"":""The request is invalid.""}") : Answer(r)))
            {
                var manage = await OpenManageMyAccount();

                manage.CurrentPassword.Value = "Wrongpassw0rd!";
                manage.NewPassword.Value = "Newpassw0rd!";
                manage.ConfirmPassword.Value = "Newpassw0rd!";
                await manage.UpdatePasswordCommand.ExecuteAsync();

                Assert.Equal(PrisaLix.Mobile.Core.Resources.StringResources.manageMyAccount_currentPassword_error_message_incorrectPassword, manage.CurrentPassword.FirstErrorMessage);
                Assert.Equal("Newpassw0rd!", manage.NewPassword.Value);
                Assert.False(manage.HasNotifications);
            }
        }

        /// <summary>
        /// The alert preferences of the signed-in profile's loan, once its subscriptions are in.
        /// </summary>
        private static async Task<NotificationsAndAlertsViewModel> OpenNotifications()
        {
            var ioc = RegisterApp();
            await ioc.Resolve<IAccountMediator>().GetProfileAsync(true);
            var notifications = ioc.IoCConstruct<NotificationsAndAlertsViewModel>();
            notifications.Prepare(new ContactInformationParameter("jane.doe@example.com", ioc.Resolve<IAccountMediator>().GetAccount(1001)));
            notifications.ViewAppearing();
            // Subscriptions stays null until the GET of the preferences has been answered.
            await Until(() => notifications.Subscriptions != null);
            return notifications;
        }

        [Fact]
        public async Task SwitchingOffAnEmailAlertSendsTheCategoryWithItsNewState()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var notifications = await OpenNotifications();

                // Flipping the toggle sends the PATCH by itself, with no save command, and it runs
                // in the background.
                notifications.Subscriptions.Single().EmailSubscribedToggle = false;
                await Until(() => server.Requests.Any(r => r.Method == "PATCH"));

                var sent = server.Requests.Single(r => r.Method == "PATCH");
                Assert.Equal("/SubscriptionAPIURL/notificationPreferences", sent.Path);
                // The regular expression accepts the category and the new email state in either
                // key order.
                Assert.Matches("\"category\":\"AccountStatus\".*\"emailSubscription\":false|\"emailSubscription\":false.*\"category\":\"AccountStatus\"", sent.Body);
            }
        }

        [Fact]
        public async Task SwitchingOnATextAlertSendsItWithThePhoneTheModalTook()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var notifications = await OpenNotifications();
                var row = notifications.Subscriptions.Single();
                var changed = new System.Collections.Generic.List<string>();
                row.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
                // The recorder returns this result from the add-phone modal, so switching on SMS
                // sends the phone the modal took.
                JobHost.NavigationRecorder.Answer = new AddOtherPhoneResultParameter(true, "4155550123");

                row.SmsSubscribedToggle = true;
                await Until(() => server.Requests.Any(r => r.Method == "PATCH"));

                var sent = server.Requests.Single(r => r.Method == "PATCH");
                Assert.Contains("\"otherPhone\":\"4155550123\"", sent.Body);
                Assert.Contains("\"smsSubscription\":true", sent.Body);
                // The row must raise PropertyChanged for the toggle so a bound switch updates.
                Assert.Contains(nameof(SubscriptionViewModel.SmsSubscribedToggle), changed);
            }
        }

        [Fact]
        public async Task DeletingTheProfileDeletesItOnTheServerAndSignsOut()
        {
            using (var server = new LocalApiServer(Answer))
            {
                var ioc = RegisterApp();
                var delete = ioc.IoCConstruct<DeleteProfileViewModel>();

                await delete.DeleteProfileCommand.ExecuteAsync();

                Assert.Contains(server.Requests, r => r.Method == "DELETE" && r.Path == "/UserProfileApiBaseUrl/DeleteProfile");
                // JobHost.RegisterApp registers a NavigationRecorder as the navigation service;
                // its Navigations list shows the move to LoginViewModel after the DELETE.
                var navigation = (JobHost.NavigationRecorder)ioc.Resolve<MvvmCross.Navigation.IMvxNavigationService>();
                Assert.Contains(navigation.Navigations, n => n.ViewModel == typeof(LoginViewModel));
            }
        }
    }
}
