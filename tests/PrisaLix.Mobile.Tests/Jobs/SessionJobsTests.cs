/*
 * Checks what happens to a signed-in session over time and on sign-out. The first two tests use
 * RunApp with device lines such as wait, background and foreground; the last calls the mediators
 * directly. Each test starts a LocalApiServer whose reply depends on the request path, then
 * inspects the printed screens and the recorded requests, including their headers. ScreenAndNext
 * cuts the printed output into one screen's section and the section after it, which the foreground
 * test uses to compare the screen before and after leaving the app.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xunit;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The signed-in state: the inactivity timeout and the return to the foreground on the device
    /// stand-in (the app's own start, as AppStartTests runs it, fed device lines), and sign-out
    /// through the mediators; the HTTP calls answered on 127.0.0.1.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class SessionJobsTests
    {
        private const string MfaRequiredReply = @"{""oktaData"":{""status"":""MfaRequired"",""stateToken"":""state-1"",""factors"":[{""id"":""xmail-8"",""factorType"":""Email""}]}}";

        private const string SuccessReply = @"{""oktaData"":{""status"":""Success"",
            ""authorizeToken"":{""accessToken"":""access-2"",""refreshToken"":""refresh-2"",""expiresIn"":3600,""tokenType"":""Bearer""}},
            ""myAccountData"":{""claimsToken"":""claims-2""}}";

        /// <summary>
        /// The exact notice text: it is both the notification line the tests count and the label
        /// tapped to stay signed in.
        /// </summary>
        private const string Notice = "Your session is about to end due to inactivity. Tap to stay signed in.";

        /// <summary>
        /// The device lines for a password sign-in, used at the start of a run and again after the
        /// sign-out.
        /// </summary>
        private static readonly string[] SignIn = { "tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login" };

        /// <summary>
        /// The printed screen that starts with the header, and the one printed next.
        /// </summary>
        private static (string Screen, string Next) ScreenAndNext(string printed, string header)
        {
            // A missing header gives -1 here, and the IndexOf below then throws for the negative
            // start index.
            var start = printed.IndexOf(header + "\n", StringComparison.Ordinal);
            // The +1 skips the newline so the next section starts at its "==". For "== A\nx\n==
            // B\ny\n== C" and header "== A": start is 0, next is 7 and end is 13, giving "==
            // A\nx\n" and "== B\ny".
            var next = printed.IndexOf("\n==", start, StringComparison.Ordinal) + 1;
            var end = printed.IndexOf("\n==", next, StringComparison.Ordinal);
            // If no header follows the next section, end is -1 and that section runs to the end of
            // the output.
            return (printed.Substring(start, next - start), printed.Substring(next, (end < 0 ? printed.Length : end) - next));
        }

        [Fact]
        public void TheNoticeAfterAQuietSpellKeepsTheSessionWhenTappedAndLeftAloneSignsOut()
        {
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? SuccessReply : "{}")))
            {
                // Tapped 200 s after it showed, the notice starts a new spell: no sign-out 300 s after
                // it showed, a second notice 300 s after the tap, then the sign-out.
                var printed = AppStartTests.RunApp(SignIn.Concat(new[] { "wait 300", "wait 200", "tap " + Notice, "wait 200", "wait 100", "wait 300" }).Concat(SignIn).ToArray());

                // Only output from the first dashboard on is checked, so the login screen of the
                // first sign-in is not counted.
                var signedIn = printed.Substring(printed.IndexOf("== DashboardTabViewController", StringComparison.Ordinal));
                // LastIndexOf finds the second notice, which splits the signed-in output into the
                // parts before and after it.
                var second = signedIn.LastIndexOf("notification: PrisaLix: " + Notice, StringComparison.Ordinal);
                Assert.Equal(2, signedIn.Split('\n').Count(line => line == "notification: PrisaLix: " + Notice));
                Assert.DoesNotContain("== LoginViewController", signedIn.Substring(0, second));
                Assert.Contains("== LoginViewController", signedIn.Substring(second));
                // The sign-in after the timeout must be sent without the bearer token or the
                // claims token header of the earlier session.
                var again = server.Requests.Last(r => r.Path == "/Login");
                Assert.Null(again.Headers["Authorization"]);
                Assert.Null(again.Headers[ApiConstants.HEADER_CLAIMS_TOKEN]);
            }
        }

        [Fact]
        public void TheCodeScreenAndASignedInUsersScreenComeBackAfterLeavingTheApp()
        {
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? MfaRequiredReply : request.Path == "/MfaVerify" ? SuccessReply : "{}")))
            {
                // The app is first sent to the background on the code screen, and again on the
                // dashboard after the code is verified.
                var printed = AppStartTests.RunApp(SignIn.Concat(new[] { "background", "foreground", "type Verification code 123456", "tap Continue to dashboard.", "background", "foreground" }).ToArray());

                // The screen printed after the code screen's background entry must be the code
                // screen itself.
                Assert.StartsWith("== EmailMfaViewController \"Verify Your Identity\"\n", ScreenAndNext(printed, "== EmailMfaViewController \"Verify Your Identity\" (background)").Next);
                Assert.Contains(server.Requests, r => r.Path == "/MfaVerify" && r.Body.Contains("123456"));
                var (away, back) = ScreenAndNext(printed, "== DashboardTabViewController \"Dashboard\" (background)");
                // While in the background the dashboard prints a cover line, and the screen
                // printed after returning has none.
                Assert.Contains("\ncover\n", away);
                Assert.StartsWith("== DashboardTabViewController \"Dashboard\"\n", back);
                Assert.DoesNotContain("cover", back);
            }
        }

        [Fact]
        public async Task SignOutDropsTheTokensAndTheCachedPointsSoTheNextSignInFetchesThemAnew()
        {
            // Every path except /Login returns the points reply, so each rewards call that reaches
            // the server shows up in the request list.
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? SuccessReply : @"{""memberNumber"":""M1"",""pointsBalance"":12500}")))
            {
                var ioc = JobHost.RegisterApp();
                var authentication = ioc.Resolve<IAuthenticationMediator>();
                // The member number M1 becomes the last segment of the points path asserted below.
                var profile = new UserProfileResponse { MemberNumber = "M1" };

                await authentication.LoginAsync("jane@example.com", "Passw0rd!", "device-1", null);
                await ioc.Resolve<IRewardsMediator>().GetRewards(profile);
                await authentication.LogoutAsync();
                // LogoutAsync must leave the data store with no token before the second sign-in.
                Assert.Null(ioc.Resolve<IDataStore>().GetToken());
                await authentication.LoginAsync("jane@example.com", "Passw0rd!", "device-1", null);
                await ioc.Resolve<IRewardsMediator>().GetRewards(profile);

                // The second points request after the second sign-in shows the cached points were
                // dropped. If they were still cached, no fourth request would be made.
                Assert.Equal(new[] { "/Login", "/PayOff_GetZalvaVexPoints/M1", "/Login", "/PayOff_GetZalvaVexPoints/M1" }, server.Requests.Select(r => r.Path));
                // Request 2 is the second /Login, and it must carry no Authorization or claims
                // header from the first session.
                Assert.Null(server.Requests[2].Headers["Authorization"]);
                Assert.Null(server.Requests[2].Headers[ApiConstants.HEADER_CLAIMS_TOKEN]);
            }
        }
    }
}
