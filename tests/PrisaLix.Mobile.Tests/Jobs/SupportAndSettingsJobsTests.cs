/*
 * Exercises support, the document center, the privacy and security links, the management of text
 * message verification, chat and sign-out. Most tests build view models and mediators from the
 * container that JobHost.RegisterApp fills, then run their commands. Navigation is read from
 * JobHost.NavigationRecorder in call order: each call's generic argument names the target view
 * model, and its Args hold the passed parameter. Several tests feed one call's parameter into the
 * next view model's Prepare to follow a flow without real screens. Opened catches what the app
 * opens outside itself from Console.Out, and the chat SDK's lines are caught from Console.Error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Logging;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Managers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.iOS.Views;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xamarin.Essentials;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// Support, the document center, sign-in verification, privacy and
    /// security and sign out,
    /// through the view models, mediators and the API part.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class SupportAndSettingsJobsTests
    {
        /// <summary>
        /// The chat SDK's side of the messaging service: counts the conversations it is asked to show.
        /// </summary>
        private sealed class ChatSdkSide : BaseWelraRaMessagingService
        {
            /// <summary>
            /// Only ShowConversationScreen increments this; the other SDK calls are empty
            /// overrides.
            /// </summary>
            public int ConversationsShown;

            /// <summary>
            /// The constructor resolves IAccountMediator from Mvx.IoCProvider, so
            /// JobHost.RegisterApp has to run before an instance is made.
            /// </summary>
            public ChatSdkSide()
                : base(new MvxLogProvider(), new WelraRaMessagingStore(), Mvx.IoCProvider.Resolve<IAccountMediator>(), null)
            {
            }

            /// <summary>
            /// Marks the SDK as initialized at once and completes synchronously.
            /// </summary>
            public override Task InitializeAsync()
            {
                LPSDKIsInitialized = true;
                return Task.CompletedTask;
            }

            public override void HideConversationScreen()
            {
            }

            public override void Logout()
            {
            }

            public override void Shutdown()
            {
            }

            protected override void Reconnect()
            {
            }

            protected override void RetrieveUnreadMessagesCount()
            {
            }

            /// <summary>
            /// The one override with an effect: it counts each conversation the base service asks
            /// to show.
            /// </summary>
            protected override void ShowConversationScreen() => ConversationsShown++;

            protected override void EndConversation(bool clearHistoryOnEnd)
            {
            }

            protected override void SetUrgentPriority()
            {
            }
        }

        /// <summary>
        /// Two active factors, SMS with a phone number and email with an address, as the factors
        /// GET returns them.
        /// </summary>
        private const string FactorsReply =
            "[{\"factorType\":\"Sms\",\"factorId\":\"sms100\",\"factorStatus\":\"Active\",\"factorValue\":\"512-555-0147\"}," +
            "{\"factorType\":\"Email\",\"factorId\":\"eml100\",\"factorStatus\":\"Active\",\"factorValue\":\"jane@example.com\"}]";

        /// <summary>
        /// What the app opens outside its screens (browser, dialer) while the action runs.
        /// </summary>
        private static string Opened(Action action)
        {
            // The current writer is kept so it can be restored even if the action throws.
            var output = Console.Out;
            var opened = new StringWriter();
            Console.SetOut(opened);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(output);
            }
            // Everything the action wrote to Console.Out, including the "[open] ..." lines the
            // asserts look for.
            return opened.ToString();
        }

        [Fact]
        public void TheSupportTabShowsItsTextsCallsCustomerCareAndOpensTheFaq()
        {
            JobHost.RegisterApp();
            // PlatformFake.Of provides the device helper the view model takes.
            var support = new SupportTabViewModel(PlatformFake.Of<IDeviceHelper>());

            var opened = Opened(() =>
            {
                // The phone command is passed null, and the FAQ command gets the URL to open.
                support.GoToPhoneCommand.Execute(null);
                support.OpenUrlInBrowserCommand.Execute(Urls.FaqUrl);
            });

            // The dialer must be opened with a tel: link; the number itself is not checked.
            Assert.Contains("[open] tel:", opened);
            Assert.Contains("[open] " + Urls.FaqUrl, opened);
            // Each label the tab shows must be non-empty.
            Assert.All(new[] { support.FAQButtonText, support.ContactUsButtonText, support.CustomerCareButtonText, support.WeekdayHoursText },
                text => Assert.False(string.IsNullOrEmpty(text)));
        }

        [Fact]
        public async Task TheDocumentCenterListsTheServersFormsAndATappedFormOpensInTheBrowser()
        {
            // Only a path ending in /LegalDocuments answers; the list holds one form whose URL
            // points at the local server.
            using (var server = new LocalApiServer(request => request.Path.EndsWith("/LegalDocuments")
                ? (200, "[{\"formTitle\":\"Privacy Notice\",\"formUrl\":\"http://127.0.0.1/forms/privacy-notice.pdf\"}]")
                : (404, "{}")))
            {
                JobHost.RegisterApp();
                var documents = new DocumentCenterViewModel(PlatformFake.Of<IDeviceHelper>(), Mvx.IoCProvider.Resolve<IContentMediator>());

                // Initialize loads the forms through the content mediator.
                await documents.Initialize();
                var form = Assert.Single(documents.Forms);
                // ShowFormCommand is given the form object and opens its formUrl.
                var opened = Opened(() => documents.ShowFormCommand.Execute(form));

                Assert.Equal("Privacy Notice", form.Title);
                Assert.Contains("[open] http://127.0.0.1/forms/privacy-notice.pdf", opened);
            }
        }

        [Fact]
        public void EachPrivacyAndSecurityRowOpensItsAddress()
        {
            JobHost.RegisterApp();
            // This test uses the iOS DeviceHelper, and the opened addresses still appear on
            // Console.Out.
            var privacy = new PrivacySecurityViewModel(new PrisaLix.Mobile.iOS.Helpers.DeviceHelper());

            // Every row is opened in turn while output is captured.
            var opened = Opened(() => privacy.Items.ForEach(item => privacy.OpenBrowserCommand.Execute(item)));

            Assert.Equal(6, privacy.Items.Count);
            Assert.Contains(privacy.Items, item => item.Title == "Online Privacy Policy" && item.Url == Urls.OnlinePrivacyPolicyUrl);
            // Matching the URL followed by a newline means a URL that is only a prefix of another
            // row's URL does not count as opened.
            Assert.All(privacy.Items, item => Assert.Contains("[open] " + item.Url + Environment.NewLine, opened));
        }

        [Fact]
        public async Task ManagingTextVerificationShowsTheNumberAndRemovingItDeletesTheSmsFactor()
        {
            // GET returns both factors, and any other method gets 204 with no body.
            using (var server = new LocalApiServer(request => request.Method == "GET" ? (200, FactorsReply) : (204, "")))
            {
                JobHost.RegisterApp();
                var factorMediator = Mvx.IoCProvider.Resolve<IFactorMediator>();
                var manage = new ManageSmsMfaViewModel();
                // The factors come from the mediator's GET and prepare the management screen.
                manage.Prepare(await factorMediator.GetFactorsAsync());

                // The remove command navigates to RemoveSmsMfaViewModel with the factor list,
                // recorded as call 0.
                await manage.RemoveSmsMfaCommand.ExecuteAsync();
                var remove = new RemoveSmsMfaViewModel(factorMediator);
                // The list recorded with call 0 prepares the question screen, as navigation would.
                remove.Prepare((IReadOnlyList<Factor>)NavigationRecorder.Calls[0].Args[0]);
                // Confirming the removal sends the DELETE, then navigates with a string to the
                // confirmation, recorded as call 2.
                await remove.RemoveSmsMfaCommand.ExecuteAsync();
                var confirm = new ConfirmRemoveSmsViewModel();
                // That string prepares the confirmation screen.
                confirm.Prepare((string)NavigationRecorder.Calls[2].Args[0]);

                Assert.Equal("512-555-0147", manage.FactorValue);
                Assert.Equal(typeof(RemoveSmsMfaViewModel), NavigationRecorder.Calls[0].Method.GetGenericArguments()[0]);
                Assert.Equal(("DELETE", "/mobile/otp/factors/1"), (server.Requests.Last().Method, server.Requests.Last().Path));
                Assert.Equal(typeof(ConfirmRemoveSmsViewModel), NavigationRecorder.Calls[2].Method.GetGenericArguments()[0]);
                // The confirmation says codes now go to email.
                Assert.Equal("Codes will be sent to your email from now on.", confirm.FutureMfaFactorMessage);
                // Closing the confirmation closes the answered question and the manage screen beneath it.
                Assert.Equal(new object[] { manage, remove }, NavigationRecorder.Calls.Where(call => call.Method.Name == "Close").Select(call => call.Args[0]));
            }
        }

        [Fact]
        public async Task TextVerificationIsAddedWithANewPhoneAndTheCodeTheServerSent()
        {
            // A factor f7 awaiting activation. It serves as the listed factor, the created factor
            // and, with Active, the verified one.
            const string pending = "{\"factorType\":\"Sms\",\"factorId\":\"f7\",\"factorStatus\":\"PendingActivation\",\"factorValue\":\"512-555-0188\"}";
            // GET lists the pending factor, and a path ending in /f7 activates it. Any other call,
            // here the POST that creates the factor, returns it still pending.
            using (var server = new LocalApiServer(request =>
                request.Method == "GET" ? (200, "[" + pending + "]")
                : request.Path.EndsWith("/f7") ? (200, pending.Replace("PendingActivation", "Active"))
                : (200, pending)))
            {
                JobHost.RegisterApp();
                new PrisaLix.Mobile.Core.App().Initialize();
                // The profile tab is built through the container after App.Initialize; its manage
                // command makes the first navigation, to ManageEmailMfaViewModel with the listed
                // factors.
                var profile = Mvx.IoCProvider.IoCConstruct<ProfileTabViewModel>();
                await profile.ManageMfaCommand.ExecuteAsync();
                var manage = new ManageEmailMfaViewModel();
                manage.Prepare((IReadOnlyList<Factor>)NavigationRecorder.Calls[0].Args[0]);
                // Setting up SMS navigates to the phone entry screen.
                await manage.SetupSmsMfaCommand.ExecuteAsync();
                var phone = Mvx.IoCProvider.IoCConstruct<MfaPhoneEntryViewModel>();
                phone.ViewAppearing();
                phone.CellPhoneField.Value = "512-555-0188";
                await phone.GetMfaCodeCommand.ExecuteAsync();
                var code = new SmsMfaViewModel();
                // The last navigation so far, to SmsMfaViewModel, carries the MfaParameter that
                // prepares the code screen.
                code.Prepare((MfaParameter)NavigationRecorder.Calls.Last().Args[0]);
                code.MfaPassCode = "123456";
                // Verifying posts to the factor's own path, then navigates to the enrolled
                // confirmation with the phone number.
                await code.VerifyMfaAsyncCommand.ExecuteAsync();

                Assert.Equal(new[] { typeof(ManageEmailMfaViewModel), typeof(MfaPhoneEntryViewModel), typeof(SmsDisclaimerViewModel), typeof(SmsMfaViewModel), typeof(ConfirmationSmsEnrolledViewModel) },
                    NavigationRecorder.Calls.Select(call => call.Method.GetGenericArguments()[0]));
                // The first POST creates the factor and the POST to /f7 verifies it, with a second
                // GET between them.
                Assert.Equal(new[] { "GET /mobile/otp/factors", "POST /mobile/otp/factors", "GET /mobile/otp/factors", "POST /mobile/otp/factors/f7" }, server.Requests.Select(r => r.Method + " " + r.Path));
                // The bodies use PascalCase keys: FactorValue for the phone and PassCode for the
                // code.
                Assert.Contains("\"FactorValue\":\"512-555-0188\"", server.Requests[1].Body);
                Assert.Contains("\"PassCode\":\"123456\"", server.Requests[3].Body);
                Assert.Equal("512-555-0188", NavigationRecorder.Calls.Last().Args[0]);
            }
        }

        [Fact]
        public void SettingUpTextVerificationTellsAnEmptyOrInvalidPhoneAndAWrongCodeOnTheDevice()
        {
            const string pending = "{\"factorType\":\"Sms\",\"factorId\":\"f7\",\"factorStatus\":\"PendingActivation\",\"factorValue\":\"512-555-0188\"}";
            // /f7 accepts only a body containing 123456 and answers 400 otherwise. The bare
            // factors path lists on GET and returns the pending factor on POST.
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, "{\"firstName\":\"Jane\",\"accounts\":[{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"accountStatusCode\":\"Open\",\"productType\":\"NextGen\"}]}")
                : request.Path.EndsWith("/f7") ? (request.Body.Contains("123456") ? (200, pending.Replace("PendingActivation", "Active")) : (400, pending))
                : request.Path == "/mobile/otp/factors" ? (200, request.Method == "GET" ? "[" + pending + "]" : pending)
                : (200, "{}")))
            {
                // A code is first asked for with an empty phone, then with the short number
                // 303-555-01, then with a valid one. After the terms, a wrong code is entered
                // before the right one.
                var screen = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Profile", "tap Multi-factor Authentication", "tap Set Up Text Verification", "tap Send me the code", "type mfa_phone_text_field 303-555-01", "tap Send me the code",
                    "type mfa_phone_text_field 512-555-0188", "tap Send me the code", "tap Agree to terms",
                    "type Verification code 000000", "tap Continue to dashboard.", "type Verification code 123456", "tap Continue to dashboard.");

                // The printed texts are joined by " | ", and the empty field shows the invalid
                // number message after its hint.
                Assert.Contains("texted to. | Please enter a valid phone number. | Send me the code", screen);
                Assert.Contains("303-555-01 | Please enter a valid phone number.", screen);
                Assert.Contains("Verification Failed | The verification code is incorrect.", screen);
                Assert.Contains("Text message verification is set up", screen);
                // A single POST to the factors path shows that only the valid number was sent; the
                // verification posts go to /f7.
                Assert.Single(server.Requests, r => r.Method == "POST" && r.Path == "/mobile/otp/factors");
            }
        }

        [Fact]
        public async Task StartingAChatOpensTheChatScreenWhereTheSdkShowsTheConversationForTheCustomerWithTheSessionsToken()
        {
            // /LEToken returns the chat token chat-1. Every other path returns a profile that is
            // eligible for messaging, with names, an email and a home phone.
            using (var server = new LocalApiServer(request => request.Path == "/LEToken"
                ? (200, "{\"accessToken\":\"chat-1\",\"status\":\"OK\"}")
                : (200, "{\"firstName\":\"Jane\",\"lastName\":\"Doe\",\"emailAddress\":\"jane@example.com\",\"messageUsEligible\":true," +
                    "\"accounts\":[{\"accountNumber\":1001,\"contactInfo\":{\"homePhone\":\"512-555-0110\"}}]}")))
            {
                var ioc = JobHost.RegisterApp();
                ioc.RegisterSingleton<IConfigManager>(new ConfigManager());
                var chat = new WelraRaMessagingService(new MvxLogProvider(), new WelraRaMessagingStore(), ioc.Resolve<IAccountMediator>(), null);
                // Registering the instance means the support tab's chat command and this test use
                // the same service.
                ioc.RegisterSingleton<IWelraRaMessagingService>(chat);
                // With no chat token in the session, one must be fetched from /LEToken.
                SessionStore.Current.LPAccessToken = null;
                var output = Console.Out;
                var printed = new StringWriter();
                try
                {
                    Console.SetOut(printed);
                    // Loads the profile first, supplying the eligibility and the contact details
                    // that the chat line prints.
                    await ioc.Resolve<IAccountMediator>().GetProfileAsync(true);
                    await Mvx.IoCProvider.IoCConstruct<SupportTabViewModel>().ChatCommand.ExecuteAsync();
                    // StartNewLiveChatSession is given a view controller, and the printed line
                    // names it.
                    WelraRaService.Instance.StartNewLiveChatSession("chat", new WelraRaMessagingViewController());
                    await chat.RequestMessagingClient();
                }
                finally
                {
                    Console.SetOut(output);
                }

                Assert.True(chat.IsLiveChatAllowed);
                Assert.Equal(typeof(WelraRaMessagingViewModel), NavigationRecorder.Calls.Single().Method.GetGenericArguments()[0]);
                // The token is fetched only once across the whole sequence.
                Assert.Equal(1, server.Requests.Count(request => request.Path == "/LEToken"));
                // The line shows the names in lower case, the email, the first account's home
                // phone and the token.
                Assert.Contains("chat conversation shown in WelraRaMessagingViewController: jane doe, jane@example.com, 512-555-0110; Authenticated with chat-1", printed.ToString());
            }
        }

        [Fact]
        public void EachChatOptionAsksFirstAndOnlyAConfirmReachesTheChatSdk()
        {
            using (new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path == "/LEToken" ? (200, "{\"accessToken\":\"chat-1\",\"status\":\"OK\"}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, "{\"messageUsEligible\":true,\"accounts\":[{\"accountNumber\":1001}]}")
                : (404, "{}")))
            {
                var error = Console.Error;
                var sdk = new StringWriter();
                var lines = new List<string> { "tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK", "tap Support", "tap Start a chat", "wait 1" };
                // For each option the menu is opened twice: the first alert is cancelled and the
                // second confirmed.
                foreach (var option in new[] { "Clear", "Resolve", "Mark as urgent" })
                    lines.AddRange(new[] { "tap MessagingMenu18x18", "tap " + option, "tap Cancel", "tap MessagingMenu18x18", "tap " + option, "tap Confirm" });
                string screens;
                try
                {
                    // The chat SDK's actions are written to Console.Error, which is captured here.
                    Console.SetError(sdk);
                    screens = PrisaLix.Mobile.Tests.iOS.AppStartTests.RunApp(lines.ToArray());
                }
                finally
                {
                    Console.SetError(error);
                }

                // Splitting on a title gives one more piece than there are occurrences, so
                // subtracting 1 counts the alerts: two per option.
                Assert.Equal(2, screens.Split("alert \"Start a new chat?\"").Length - 1);
                Assert.Equal(2, screens.Split("alert \"Question Resolved?\"").Length - 1);
                Assert.Equal(2, screens.Split("alert \"Mark as Urgent?\"").Length - 1);
                // Only the three confirms reach the SDK, in option order: Clear ends the
                // conversation with history cleared, Resolve ends it keeping the history, and
                // urgent marks it. Substring(10) drops the "chat SDK: " prefix, which is 10
                // characters long.
                Assert.Equal(new[] { "end conversation (clear history: True)", "end conversation (clear history: False)", "mark conversation urgent" },
                    sdk.ToString().Split('\n').Where(line => line.StartsWith("chat SDK: end") || line.StartsWith("chat SDK: mark")).Select(line => line.Substring(10)));
            }
        }

        [Fact]
        public async Task WithoutAChatTokenTheConversationStaysClosed()
        {
            // The token call fails with 500, while other paths return a profile with no accounts.
            using (var server = new LocalApiServer(request => request.Path == "/LEToken" ? (500, "{}") : (200, "{\"accounts\":[]}")))
            {
                JobHost.RegisterApp();
                // Clearing the session's chat token forces the token request, which then fails.
                SessionStore.Current.LPAccessToken = null;
                var chat = new ChatSdkSide();

                await chat.RequestMessagingClient();

                // Without a token the conversation is never shown, and messaging is not marked as
                // in progress.
                Assert.Equal(0, chat.ConversationsShown);
                Assert.False(chat.IsMessagingInProgress);
            }
        }

        [Fact]
        public async Task SigningOutDropsTheTokensAndReturnsToSignIn()
        {
            using (var server = new LocalApiServer(request => (200, "{}")))
            {
                JobHost.RegisterApp();
                // An access token is stored so the test can see sign-out remove it.
                Preferences.Set(PreferenceKeys.AccessToken, "access-1");
                // Built by hand from the container's services and two platform fakes.
                var profile = new ProfileTabViewModel(Mvx.IoCProvider.Resolve<IDataStore>(), Mvx.IoCProvider.Resolve<IAuthenticationMediator>(),
                    Mvx.IoCProvider.Resolve<IAccountMediator>(), Mvx.IoCProvider.Resolve<IFactorMediator>(), Mvx.IoCProvider.Resolve<IStatementMediator>(),
                    PlatformFake.Of<IDeviceHelper>(), PlatformFake.Of<IUserFeedbackService>());

                await profile.LogoutCommand.ExecuteAsync();

                Assert.Null(Preferences.Get(PreferenceKeys.AccessToken, null));
                // Sign-out makes exactly one navigation, to the login screen.
                Assert.Equal(typeof(LoginViewModel), NavigationRecorder.Calls.Single().Method.GetGenericArguments()[0]);
            }
        }
    }
}
