/*
 * Exercises the dashboard, linking another account, the feedback survey and the app review prompt
 * through view models, mediators and the API part, against LocalApiServer replies chosen by path.
 * RegisterApp extends JobHost's container with a faked presenter and device store plus real
 * account-link and notification providers. The nested Recording proxy logs each interface call
 * into a static list before deferring to PlatformFake. Two tests run the whole app through
 * AppStartTests.RunApp and read its output. UserStore, SessionStore and Recording.Calls are static
 * and outlive a test, so the tests that use them reset them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.Tests.Api;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The dashboard the sign-in lands on, its feedback survey and app review and
    /// linking another account, through the view models, mediators and the API part.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class DashboardAndAccountJobsTests
    {
        /// <summary>
        /// Account 1001 comes first with 37 of 60 payments remaining, and the dashboard is expected
        /// to select it. Its membership list holds an empty string, "-1" and a nine-digit value.
        /// </summary>
        private const string ProfileReply =
            "{\"firstName\":\"Jane\",\"accounts\":[" +
            "{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"profileMemberships\":[{\"accounts\":[\"\",\"-1\",\"123456789\"]}],\"remainingPayments\":37,\"originalTermMonthlyQuantity\":60,\"vehicle\":{\"vin\":\"VIN1\"}}," +
            "{\"accountNumber\":1002,\"accountNumberString\":\"1002\",\"remainingPayments\":12,\"originalTermMonthlyQuantity\":36,\"vehicle\":{\"vin\":\"VIN2\"}}]}";

        /// <summary>
        /// A platform part that records what it is asked.
        /// </summary>
        public class Recording : PlatformFake
        {
            /// <summary>
            /// Static, so calls from every Recording proxy land in one list, which a test must
            /// clear before use.
            /// </summary>
            public static readonly List<(string Method, object[] Args)> Calls = new List<(string, object[])>();

            /// <summary>
            /// Logs the method name and arguments first, then returns whatever PlatformFake would,
            /// so faked results stay the same.
            /// </summary>
            protected override object Invoke(System.Reflection.MethodInfo method, object[] args)
            {
                Calls.Add((method.Name, args));
                return base.Invoke(method, args);
            }

            /// <summary>
            /// Hides PlatformFake.Of so the proxy created is a Recording. DispatchProxy.Create
            /// requires T to be an interface.
            /// </summary>
            public static new T Of<T>() => System.Reflection.DispatchProxy.Create<T, Recording>();
        }

        private static void RegisterApp()
        {
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton(PlatformFake.Of<ICurrentViewModelPresenter>());
            ioc.RegisterSingleton(PlatformFake.Of<IDeviceStore>());
            ioc.RegisterSingleton<IAccountLinksProvider>(new AccountLinksProvider(PlatformFake.Of<ICultureResourceProvider>()));
            ioc.RegisterSingleton<INotificationProvider>(new NotificationProvider());
        }

        [Fact]
        public async Task TheDashboardShowsACardPerLoanOfTheSignedInProfileAndTheFirstLoansRemainingPayments()
        {
            // Only the profile is answered, and any other request gets a 404.
            using (var server = new LocalApiServer(request => request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply) : (404, "{}")))
            {
                RegisterApp();
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var dashboard = Mvx.IoCProvider.IoCConstruct<DashboardTabViewModel>();

                // Prepare builds one card per loaded account, selects the first and reads its 37
                // remaining payments.
                dashboard.Prepare(null);

                Assert.Equal(new long[] { 1001, 1002 }, dashboard.Cards.Select(card => card.Account.AccountNumber));
                Assert.Equal(1001, dashboard.SelectedItem.Account.AccountNumber);
                Assert.StartsWith("37 ", dashboard.PaymentsRemainingText);
            }
        }

        [Fact]
        public async Task ALinkedLoanIsOfferedPaperlessAndTheTabsOpenAgainOnIt()
        {
            // The profile reply holds one paperless-eligible account, and every other request
            // returns a claims token.
            using (var server = new LocalApiServer(request => request.Path.EndsWith("/GetUserProfile")
                ? (200, "{\"accounts\":[{\"accountNumber\":1004567890,\"accountNumberString\":\"1004567890\",\"paperlessEligible\":true}]}")
                : (200, "{\"claimsToken\":\"claims-2\"}")))
            {
                RegisterApp();
                var addAccount = Mvx.IoCProvider.IoCConstruct<AddAccountViewModel>();
                addAccount.AccountNumber.Value = "1004567890";
                // The body assert shows the SSN digits sent as "4321", with the dash dropped.
                addAccount.EnteredSSN = "43-21";
                addAccount.OnTermsAndConditionsCheckedCommand.Execute(true);

                await addAccount.AddAccountCommand.ExecuteAsync();
                // Argument 1 of the last navigation is the result the add-account screen returns.
                // Feeding it back as the answer makes the profile tab's navigation receive it.
                NavigationRecorder.Answer = NavigationRecorder.Calls.Last().Args[1];
                await Mvx.IoCProvider.IoCConstruct<ProfileTabViewModel>().AddAcountCommand.ExecuteAsync();

                // The first request is the POST to Register, carrying the account number and the
                // last four SSN digits.
                Assert.Equal(("POST", "/AuthenticationAPIBaseURL/Register"), (server.Requests[0].Method, server.Requests[0].Path));
                Assert.Contains("\"accountNum\":1004567890", server.Requests[0].Body);
                Assert.Contains("\"ssN4\":\"4321\"", server.Requests[0].Body);
                // The first navigation offers paperless for the new account number. The last one
                // reopens RootViewModel.
                var offer = NavigationRecorder.Calls.First();
                Assert.Equal(typeof(AddAccountPaperlessViewModel), offer.Method.GetGenericArguments()[0]);
                Assert.Equal(new[] { "1004567890" }, offer.Args[0]);
                Assert.Equal("1004567890", Assert.IsType<AddAccountReturnParameter>(NavigationRecorder.Answer).AccountNumber);
                Assert.Equal(typeof(RootViewModel), NavigationRecorder.Calls.Last().Method.GetGenericArguments()[0]);
            }
        }

        [Fact]
        public async Task AWrongSsnShowsItsMessageUntilTheLinkSucceeds()
        {
            var attempts = 0;
            // The && short-circuits, so attempts counts only Register requests, and only the first
            // of them gets the 400 with an ssN4 error.
            using (var server = new LocalApiServer(request => request.Path.EndsWith("/Register") && attempts++ == 0
                ? (400, "{\"message\":\"The request is invalid.\",\"modelState\":{\"ssN4\":[\"No match.\"]}}")
                : (200, "{\"claimsToken\":\"claims-2\"}")))
            {
                RegisterApp();
                var addAccount = Mvx.IoCProvider.IoCConstruct<AddAccountViewModel>();
                addAccount.AccountNumber.Value = "1009876543";
                addAccount.EnteredSSN = "1111";
                addAccount.OnTermsAndConditionsCheckedCommand.Execute(true);

                await addAccount.AddAccountCommand.ExecuteAsync();
                // The titles are copied before the retry, since the second attempt clears
                // NotificationItems.
                var shown = addAccount.NotificationItems.Select(item => item.Title).ToList();
                addAccount.EnteredSSN = "4321";
                await addAccount.AddAccountCommand.ExecuteAsync();

                Assert.Equal(new[] { TextConstants.Notification_Title_InvalidSSN }, shown);
                Assert.Empty(addAccount.NotificationItems);
            }
        }

        [Fact]
        public void TheLastFourSsnDigitsShowMaskedOnTheAddAccountForm()
        {
            // Login succeeds, and every other request returns the profile.
            using (new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : (200, ProfileReply)))
            {
                var screen = PrisaLix.Mobile.Tests.iOS.AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Profile", "tap Add account", "type Last 4 SSN 4321");

                // The typed digits appear only as bullets in the screen dump.
                Assert.Contains("field Last 4 SSN: ••••", screen);
                Assert.DoesNotContain("4321", screen);
            }
        }

        [Fact]
        public async Task LinkingWithoutAcceptingTheTermsShowsTheValidationAndCallsNothing()
        {
            // Every request would succeed, yet the terms are never accepted, so no request is
            // expected.
            using (var server = new LocalApiServer(request => (200, "{\"claimsToken\":\"claims-2\"}")))
            {
                RegisterApp();
                var addAccount = Mvx.IoCProvider.IoCConstruct<AddAccountViewModel>();
                addAccount.AccountNumber.Value = "1009876543";
                addAccount.EnteredSSN = "4321";

                await addAccount.AddAccountCommand.ExecuteAsync();

                Assert.True(addAccount.ShowValidation);
                Assert.True(addAccount.TermsAndConditions.ShowMessage);
                Assert.Empty(server.Requests);
            }
        }

        [Fact]
        public async Task AnEligibleCustomerJoinsTheSurveyDirectoryAndTheFeedbackButtonOffersTheBrandsAlwaysOnSurvey()
        {
            // Routes the survey eligibility check, which allows the survey, and the survey token.
            // Everything else gets an empty object.
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GSCC_Mobile_Notification_Flow") ? (200, "{\"displaySurvey\":true}")
                : request.Path == "/SurveyToken" ? (200, "{\"access_token\":\"survey-1\"}")
                : (200, "{}")))
            {
                RegisterApp();
                var log = new MvvmCross.Logging.MvxLogProvider();
                var settings = Mvx.IoCProvider.Resolve<IAppSettingsService>();
                // A real survey service and feedback service are registered over the container's,
                // built on its mediators and settings.
                var surveys = new SurveyService(Mvx.IoCProvider.Resolve<IQualtricsMediator>(), settings, log);
                Mvx.IoCProvider.RegisterSingleton<IUserFeedbackService>(new UserFeedbackService(log, PlatformFake.Of<IAnalyticsService>(),
                    Mvx.IoCProvider.Resolve<IAccountMediator>(), settings, PlatformFake.Of<ICurrentViewModelPresenter>(), surveys));
                // Profile id 77 and the email appear in the PUT's path and body.
                UserStore.UserProfile = new UserProfileResponse { ProfileID = 77, EmailAddress = "jane@example.com" };
                var dashboard = Mvx.IoCProvider.IoCConstruct<DashboardTabViewModel>();
                dashboard.Prepare(null);

                await dashboard.Initialize();
                // The always-on form id is read before the static stores are cleared, so later
                // tests start without this profile or session.
                var alwaysOnForm = SessionStore.Current.SurveyConfigurationData?.AlwaysOnFormId;
                UserStore.UserProfile = null;
                SessionStore.Reset();

                Assert.True(dashboard.CanShowFeedbackButton);
                // The three calls happen in order: eligibility, token, then a PUT for profile 77
                // with the token in its query.
                Assert.Equal(new[] { "GET /SurveyApiEligibilityUrl/GSCC_Mobile_Notification_Flow", "POST /SurveyToken", "PUT /RaygunCrashReporting_PUTUser/77?token=survey-1" },
                    server.Requests.Select(request => request.Method + " " + request.Path));
                Assert.Contains("\"email\":\"jane@example.com\"", server.Requests[2].Body);
                Assert.NotNull(dashboard.AlwaysOnFeedbackSurveyCommand);
                Assert.Equal("SI_cfAlwaysOnFeedback", alwaysOnForm);
            }
        }

        [Fact]
        public void TheFeedbackSurveyIsToldHowTheCustomerSignedIn()
        {
            using (new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GSCC_Mobile_Notification_Flow") ? (200, "{\"displaySurvey\":true}")
                : request.Path == "/SurveyToken" ? (200, "{\"access_token\":\"survey-1\"}")
                : (200, ProfileReply)))
            {
                // Survey output goes to standard error, so it is captured. The finally block
                // restores the writer even if the run throws.
                var error = System.Console.Error;
                var survey = new System.IO.StringWriter();
                try
                {
                    System.Console.SetError(survey);
                    PrisaLix.Mobile.Tests.iOS.AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK", "tap Feedback survey");
                }
                finally
                {
                    System.Console.SetError(error);
                }

                // The captured line lists the sign-in type, the screen it started from and the
                // full name of the screen reached after sign-in.
                Assert.Contains("Qualtrics: custom variables [AppDirectLoginType, Success], [AppDirectLocationType, LoginViewModel], [AppDirectPostLoginScreen, "
                    + typeof(RootViewModel).FullName + "]", survey.ToString());
            }
        }

        [Fact]
        public void ADayAfterTheDashboardShowsTheAppAsksForTheAppReview()
        {
            RegisterApp();
            // Calls is static, so entries from earlier tests are cleared before the recording
            // proxies replace the device helper and feedback service.
            Recording.Calls.Clear();
            Mvx.IoCProvider.RegisterSingleton(Recording.Of<IDeviceHelper>());
            Mvx.IoCProvider.RegisterSingleton(Recording.Of<IUserFeedbackService>());
            var dashboard = Mvx.IoCProvider.IoCConstruct<DashboardTabViewModel>();
            dashboard.Prepare(null);

            // Appearing starts exactly one timer. Its argument 0 is the interval and argument 1
            // the callback, which is invoked by hand to stand for the timer firing.
            dashboard.ViewAppeared();
            var timer = Recording.Calls.Single(call => call.Method == nameof(IDeviceHelper.StartTimer)).Args;
            ((System.Action)timer[1])();

            // The timer is set for one day, and its callback asks the feedback service for the app
            // review.
            Assert.Equal(System.TimeSpan.FromDays(1), timer[0]);
            Assert.Contains(Recording.Calls, call => call.Method == nameof(IUserFeedbackService.DisplayAppReview));
        }
    }
}
