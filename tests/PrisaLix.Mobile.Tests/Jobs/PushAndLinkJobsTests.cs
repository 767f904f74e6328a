/*
 * Drives the app through RunApp with scripted device lines that push notifications and open links,
 * then checks the printed screens and the requests a LocalApiServer recorded. Each server is built
 * from a function of the request that picks the status and body by path, and it is disposed at the
 * end of its using block. The last theory skips the device script: it marks a user as signed in
 * through the static UserStore, reads the navigation the link service asked for from
 * JobHost.NavigationRecorder, and clears the store afterwards so later tests start signed out. The
 * collection attribute groups these tests with the other job tests, so xUnit does not run them in
 * parallel with each other.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xunit;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// Push notifications on the device stand-in (the app's own start fed device lines), and a link
    /// opened before sign-in followed once the tabs open; the HTTP calls answered on 127.0.0.1.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class PushAndLinkJobsTests
    {
        /// <summary>
        /// A sign-in reply with status Success, access and refresh tokens and a claims token; the
        /// tests return it for /Login or /MfaVerify so the app ends up signed in.
        /// </summary>
        private const string SuccessReply = @"{""oktaData"":{""status"":""Success"",
            ""authorizeToken"":{""accessToken"":""access-2"",""refreshToken"":""refresh-2"",""expiresIn"":3600,""tokenType"":""Bearer""}},
            ""myAccountData"":{""claimsToken"":""claims-2""}}";

        [Fact]
        public void AfterSignInAnAnnouncementOpensTheNotificationsAndAFiveDayReminderThePaymentPage()
        {
            // Here /Login asks for an email code, so the script types the code and taps through to
            // the dashboard before any push arrives.
            const string mfaRequired = @"{""oktaData"":{""status"":""MfaRequired"",""stateToken"":""state-1"",""factors"":[{""id"":""xmail-8"",""factorType"":""Email""}]}}";
            // Any path other than /Login and /MfaVerify gets an empty JSON object with status 200.
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? mfaRequired : request.Path == "/MfaVerify" ? SuccessReply : "{}")))
            {
                // The first push carries an alert with a title and body plus a promotion id; the
                // second carries a plain alert string with an account number, title and
                // description. Each push is answered with Yes.
                var printed = AppStartTests.RunApp(
                    "tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "type Verification code 123456", "tap Continue to dashboard.",
                    @"push {""aps"":{""alert"":{""title"":""PrisaLix"",""body"":""New offers.""}},""notification"":{""promotionId"":""P-7""}}", "tap Yes",
                    @"push {""aps"":{""alert"":""Payment due""},""accountNumber"":""1007654321"",""title"":""Due soon"",""description"":""Due in 5 days.""}", "tap Yes");

                // The notification line is followed right away by the dashboard header, and Yes
                // then leads to the notifications screen asserted next.
                Assert.Contains("notification: PrisaLix: New offers.\n== DashboardTabViewController \"Dashboard\"\n", printed);
                Assert.Contains("\n== NotificationsViewController \"Notifications\"\n", printed);
                // The reminder alert is built from the title and description fields, not from the
                // aps alert text. Yes then opens the payment page with the pushed account number
                // and source=message.
                Assert.Contains("alert \"Due soon\": Due in 5 days.", printed);
                Assert.Contains("[open] https://www.lender.example/myaccount/paymyloan?account=1007654321&source=message", printed);
                // Single fails the test unless exactly one /UpdateDevice request was sent during
                // the run.
                var device = JObject.Parse(server.Requests.Single(r => r.Path == "/UpdateDevice").Body);
                Assert.Equal(Firebase.CloudMessaging.Messaging.SharedInstance.FcmToken, (string)device["fcmToken"]);
                // The APNs token must be 32 lowercase hex characters, which is 16 token bytes
                // written as hex.
                Assert.Matches(new Regex("^[0-9a-f]{32}$"), (string)device["apnToken"]);
            }
        }

        [Fact]
        public void AFiveDayReminderPushedWhileAModalScreenIsUpIsShownAsItsAlert()
        {
            // Signs in without a code step; the reminder then arrives while Add account is shown
            // over the profile tab.
            using (new LocalApiServer(request => (200, request.Path == "/Login" ? SuccessReply : "{}")))
            {
                var printed = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login",
                    "tap Profile", "tap Add account",
                    @"push {""aps"":{""alert"":""Payment due""},""accountNumber"":""1007654321"",""title"":""Due soon"",""description"":""Due in 5 days.""}");

                Assert.Contains("alert \"Due soon\": Due in 5 days.", printed);
            }
        }

        [Theory]
        [InlineData("https://www.lender.example/myaccount/customer-refund", "RefundMethodsViewController \"Refund\"")]
        [InlineData("https://www.lender.example/myaccount/make-payment", "MakePaymentViewController \"Make a Payment\"")]
        public void AKeptLinkOpensItsScreenOnceTheTabsShowBackGoesToTheDashboardAndAnSmsLinkKeepsItsBody(string url, string screen)
        {
            // profileID 77 makes the refund request path /PayOff_GetRefundAmount/77, which the
            // server answers below.
            const string profile = @"{""profileID"":77,""accounts"":[{""accountNumber"":1001,""accountNumberString"":""1001""}]}";
            const string refunds = @"{""refunds"":[{""accountNumber"":""1001"",""refundNumber"":""R7"",""refundAmount"":42.5,""isRefundActive"":true}]}";
            // Unlisted paths get 404, so only the login, profile and refund calls succeed.
            using (new LocalApiServer(request => request.Path == "/Login" ? (200, SuccessReply)
                : request.Path.EndsWith("/GetUserProfile") ? (200, profile)
                : request.Path == "/PayOff_GetRefundAmount/77" ? (200, refunds) : (404, "{}")))
            {
                // The link is opened on the login screen before any credentials are typed. The
                // output is cut at each "\n== ", so each element starts with one screen's header.
                var screens = AppStartTests.RunApp("tap Skip to login", "open " + url, "type Email ID jane@example.com",
                    "type Password Passw0rd!", "tap Login", "tap OK", "back", "open sms://5125550199?body=STOP%20ALERTS").Split("\n== ");

                // Counting from the end, the third-last screen is the linked one shown after
                // sign-in, and the second-last is the dashboard that back returns to.
                Assert.StartsWith(screen, screens[^3]);
                Assert.StartsWith("DashboardTabViewController \"Dashboard\"", screens[^2]);
                // The sms link is printed as sms:number&body=..., with the query's '?' written as
                // '&' and the encoded body unchanged.
                Assert.EndsWith("\n[open] sms:5125550199&body=STOP%20ALERTS", screens[^2]);
            }
        }

        [Theory]
        [InlineData("https://www.lender.example/myaccount/make-payment", typeof(MakePaymentViewModel))]
        [InlineData("mvx://make-payment", typeof(MakePaymentViewModel))]
        [InlineData("https://www.lender.example/myaccount/login", typeof(RootViewModel))]
        [InlineData("mvx://document-center", typeof(DocumentCenterViewModel))]
        [InlineData("https://www.lender.example/myaccount/unknown", null)]
        public void ASignedInUserIsTakenAtOnceToTheScreenOfThePatternTheLinkMatches(string url, System.Type screen)
        {
            // No server is used here; the signed-in state is set directly in the static UserStore.
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton<IMainApplication>(new MainApplication());
            UserStore.AccessToken = "access-1";
            UserStore.UserProfile = new UserProfileResponse { Accounts = new[] { new Account { AccountNumber = 1007654321 } } };
            try
            {
                // The link service is expected to navigate at once, because an access token is
                // already set.
                ioc.Resolve<IUrlNavigationService>().SetViewModelStore(url);

                // SingleOrDefault yields null when no navigation was recorded, which the unknown
                // link expects, and fails if there was more than one.
                Assert.Equal(screen, JobHost.NavigationRecorder.Calls.Select(c => c.Method.GetGenericArguments()[0]).SingleOrDefault());
            }
            finally
            {
                // UserStore is static, so it is cleared even when an assert fails.
                UserStore.ClearAll();
            }
        }
    }
}
