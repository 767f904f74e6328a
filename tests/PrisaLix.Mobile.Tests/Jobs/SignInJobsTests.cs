/*
 * Walks through sign-in with a one-time code. Most tests build the view models through the
 * container after App.Initialize and run their commands; a few use RunApp with device lines.
 * SignInToTheEmailCode performs the password step and returns the first code screen together with
 * a RecordingPresenter. That presenter keeps every view model the navigation service shows, so a
 * test can take the next screen from Shown and run its commands. The asserts read the recorded
 * paths and JSON bodies to check which factor id, state token and pass code were sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xunit;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The one-time code at sign-in from the sign-in screen on, with the app's classes as
    /// App.Initialize joins them and the HTTP calls answered on 127.0.0.1.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class SignInJobsTests
    {
        /// <summary>
        /// The MfaRequired reply lists an SMS factor with its phone number and an email factor,
        /// each id with a leading 'x'. It also carries the state token that later calls send back.
        /// </summary>
        private const string MfaRequiredReply = @"{""oktaData"":{""status"":""MfaRequired"",""stateToken"":""state-1"",
            ""factors"":[{""id"":""xsms-7"",""factorType"":""Sms"",""profile"":{""phoneNumber"":""512-555-0147""}},{""id"":""xmail-8"",""factorType"":""Email""}]},""sessionTokenExpiresAt"":300000}";

        private const string SuccessReply = @"{""oktaData"":{""status"":""Success"",
            ""authorizeToken"":{""accessToken"":""access-2"",""refreshToken"":""refresh-2"",""expiresIn"":3600,""tokenType"":""Bearer""}},
            ""myAccountData"":{""claimsToken"":""claims-2""}}";

        /// <summary>
        /// Handed to the navigation service: Show records the view model and reports success, while
        /// Close does nothing. As a result, Shown keeps every screen ever shown, in order.
        /// </summary>
        private sealed class RecordingPresenter : IMvxViewPresenter
        {
            public List<IMvxViewModel> Shown { get; } = new List<IMvxViewModel>();

            public Task<bool> Show(MvxViewModelRequest request)
            {
                // The cast expects navigation to pass a view model instance request; any other
                // request type makes this throw.
                Shown.Add(((MvxViewModelInstanceRequest)request).ViewModelInstance);
                return Task.FromResult(true);
            }

            public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        }

        /// <summary>
        /// Signs in with the password and returns the code screen the sign-in opened.
        /// </summary>
        private static async Task<(EmailMfaViewModel, RecordingPresenter)> SignInToTheEmailCode()
        {
            // RegisterApp sets up the container first, and App.Initialize then registers the app's
            // classes in it.
            var ioc = JobHost.RegisterApp();
            new App().Initialize();
            var presenter = new RecordingPresenter();
            // This is registered after Initialize, and the login view model is built afterwards
            // through the container, so its navigation goes to this presenter.
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(new MvxViewModelLoader()) { ViewPresenter = presenter });

            var login = ioc.IoCConstruct<LoginViewModel>();
            // Called before the fields are filled, as it would be when the screen appears.
            login.ViewAppearing();
            login.EmailId.Value = "jane@example.com";
            login.Password.Value = "Passw0rd!";
            await login.LoginCommand.ExecuteAsync();
            // Single requires that the password step opened exactly one screen, and the cast
            // requires it to be the email code screen.
            return ((EmailMfaViewModel)presenter.Shown.Single(), presenter);
        }

        [Fact]
        public async Task TheCodeAskedForByTextMessageCompletesTheSignIn()
        {
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (200, MfaRequiredReply)
                : request.Path == "/MfaVerify" ? (200, SuccessReply)
                : (200, "{}")))
            {
                var (email, presenter) = await SignInToTheEmailCode();

                await email.UseSmsMfaCommand.ExecuteAsync();
                // Using SMS leads to the phone choice screen, whose command opens the SMS code
                // entry; each screen is taken as the last shown view model.
                await Assert.IsType<SelectSmsMfaViewModel>(presenter.Shown.Last()).GoToCodeEntryAsyncCommand.ExecuteAsync();
                var sms = Assert.IsType<SmsMfaViewModel>(presenter.Shown.Last());
                // The notice shows the phone number from the factor's profile in the login reply.
                Assert.Equal("512-555-0147", sms.MfaNotice);
                sms.MfaPassCode = "123456";
                await sms.VerifyMfaAsyncCommand.ExecuteAsync();

                // Choosing SMS sends /MfaEnroll before any code is typed. After /MfaVerify the
                // device update and profile requests follow.
                Assert.Equal(new[] { "/Login", "/MfaEnroll", "/MfaVerify", "/UpdateDevice", "/UserProfileApiBaseUrl/GetUserProfile" }, server.Requests.Select(r => r.Path));
                // The id sent is "sms-7", without the leading 'x' of the "xsms-7" the reply
                // listed.
                Assert.Equal("sms-7", (string)JObject.Parse(server.Requests[1].Body)["factorId"]);
                var verify = JObject.Parse(server.Requests[2].Body);
                // The verification sends the login's state token, the SMS factor id and the typed
                // code.
                Assert.Equal(("state-1", "sms-7", "123456"), ((string)verify["stateToken"], (string)verify["factorId"], (string)verify["passCode"]));
                // A successful code ends on the root view model.
                Assert.IsType<RootViewModel>(presenter.Shown.Last());
            }
        }

        [Fact]
        public async Task AWrongCodeIsToldOnTheCodeScreenWhichStays()
        {
            // Every call except /Login returns 401 with an error message, so verification fails
            // with the server's text.
            using (new LocalApiServer(request => request.Path == "/Login" ? (200, MfaRequiredReply)
                : (401, @"{""appErrorMessage"":""The verification code is incorrect.""}")))
            {
                var (email, presenter) = await SignInToTheEmailCode();

                email.MfaPassCode = "00000x";
                await email.VerifyMfaAsyncCommand.ExecuteAsync();

                // The server's appErrorMessage is the sub text of the only notification item.
                Assert.Equal("The verification code is incorrect.", Assert.Single(email.NotificationItems).StaticSubText);
                // No new screen was shown: the email code screen is still the only one.
                Assert.Same(email, Assert.Single(presenter.Shown));
            }
        }

        [Fact]
        public void AnEmptyFormSendsNothingAndTellsWhyAWrongPasswordShowsTheServersWords()
        {
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (401, @"{""appErrorMessage"":""The email address or password is incorrect.""}")
                : request.Path.EndsWith("/POBMessage") ? (200, @"{""bannerMessages"":[{""isEnabledMobileBanner"":true,""messageTitle"":""Holiday hours"",""messageType"":""Info"",""pageType"":""login""}]}")
                : (200, "{}")))
            {
                // The first "tap Login" is on empty fields and the second comes after a wrong
                // password.
                var screen = AppStartTests.RunApp("tap Skip to login", "tap Login", "type Email ID jane@example.com", "type Password wrong", "tap Login");

                Assert.Contains("Please enter your email address.", screen);
                Assert.Contains("Please enter your password.", screen);
                // The remember-email switch starts off.
                Assert.Contains("switch Remember email ID.: off", screen);
                // The /POBMessage banner, enabled for mobile with page type login, appears on the
                // sign-in screen.
                Assert.Contains("Holiday hours", screen);
                Assert.Contains("The email address or password is incorrect.", screen);
                Assert.DoesNotContain("Login with biometrics", screen);
                // A single /Login request shows that tapping Login on the empty form sent nothing.
                Assert.Single(server.Requests, request => request.Path == "/Login");
            }
        }

        [Fact]
        public void TheCodeScreensReadPlainWordsNotTheirTextKeys()
        {
            using (new LocalApiServer(request => request.Path == "/Login" ? (200, MfaRequiredReply) : (200, "{}")))
            {
                // Signs in to the email code screen, then switches to the text message path.
                var screen = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap Use text message instead");

                Assert.Contains("field Verification code:", screen);
                Assert.Contains("tappable: Need another code?", screen);
                Assert.Contains("button: Send me the code", screen);
                // No text on the code screens contains the letters MFA.
                Assert.DoesNotContain("MFA", screen);
            }
        }

        [Fact]
        public void BiometricsAcceptedAtSignInSignInAgainOnlyOnTheDevicesMatch()
        {
            // Turns Face ID on for the device run; it is set back to null after the using block.
            Environment.SetEnvironmentVariable("PRISALIX_FACE_ID", "on");
            using (var server = new LocalApiServer(request => request.Path == "/Login" ? (200, MfaRequiredReply) : (200, "{}")))
            {
                // The first biometric attempt is cancelled and the second one matches.
                var screen = AppStartTests.RunApp("tap Skip to login", "tap Yes", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login",
                    "tap Enable face ID.", "back", "tap Login with biometrics", "tap Cancel", "tap Login with biometrics", "tap Matching face");

                Assert.Contains("alert \"Face ID\"", screen);
                var logins = server.Requests.Where(request => request.Path == "/Login").ToList();
                // There are two /Login calls, from the password sign-in and the matching face; the
                // cancelled attempt sends nothing.
                Assert.Equal(2, logins.Count);
                // The biometric sign-in sends the password kept from the first sign-in.
                Assert.Equal("Passw0rd!", (string)JObject.Parse(logins[1].Body)["password"]);
            }
            Environment.SetEnvironmentVariable("PRISALIX_FACE_ID", null);
        }

        [Fact]
        public void FaceIdIsOfferedAfterARestartAndNotOnceTheProfileTurnsItOff()
        {
            Environment.SetEnvironmentVariable("PRISALIX_FACE_ID", "on");
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? SuccessReply
                : request.Path.EndsWith("/factors") ? "[]" : request.Path.EndsWith("/GetUserProfile") ? @"{""accounts"":[{""accountNumber"":1001,""accountNumberString"":""1001"",""viewedFlag"":true}]}" : "{}")))
            {
                // The first run enables Face ID, and the second run is checked against what the
                // first left behind.
                AppStartTests.RunApp("tap Skip to login", "tap Yes", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap Enable face ID.");
                var restarted = AppStartTests.RunApp("tap Matching face", "tap Profile", "tap Biometric sign-in", "tap Logout");

                // The first screen of the restarted run, up to the next header.
                var start = restarted.Substring(0, restarted.IndexOf("\n==", StringComparison.Ordinal));
                // That screen already holds the email from the first run and offers Face ID.
                Assert.Contains("field Email ID: jane@example.com", start);
                Assert.Contains("button: Login with biometrics", start);
                Assert.Contains("alert \"Face ID\"", start);
                Assert.Equal(2, server.Requests.Count(request => request.Path == "/Login"));
                // After biometric sign-in is turned off in the profile and the user logs out, the
                // last login screen no longer mentions Face ID.
                Assert.DoesNotContain("Face ID", restarted.Substring(restarted.LastIndexOf("== LoginViewController", StringComparison.Ordinal)));
            }
            Environment.SetEnvironmentVariable("PRISALIX_FACE_ID", null);
        }

        [Fact]
        public async Task AnotherCodeIsAskedForInTheSameSignIn()
        {
            // Any non-login path answers with the same reply, but with status MfaEnroll.
            using (var server = new LocalApiServer(request => request.Path == "/Login" ? (200, MfaRequiredReply) : (200, MfaRequiredReply.Replace("MfaRequired", "MfaEnroll"))))
            {
                var (email, _) = await SignInToTheEmailCode();
                // Sending another code is blocked right after the code screen opens.
                Assert.False(email.SendAnotherMfaCodeAsyncCommand.CanExecute());

                // The 30 s wait is over.
                email.SendAnotherCodeDuration = 0;
                await email.SendAnotherMfaCodeAsyncCommand.ExecuteAsync();

                // Only /MfaEnroll follows the login, so a resend does not verify.
                Assert.Equal(new[] { "/Login", "/MfaEnroll" }, server.Requests.Select(r => r.Path));
                var resend = JObject.Parse(server.Requests[1].Body);
                // The resend sends the state token and the email factor id with no pass code.
                Assert.Equal(("state-1", "mail-8", null), ((string)resend["stateToken"], (string)resend["factorId"], (string)resend["passCode"]));
                // After the resend, the command is blocked again.
                Assert.False(email.SendAnotherMfaCodeAsyncCommand.CanExecute());
            }
        }
    }
}
