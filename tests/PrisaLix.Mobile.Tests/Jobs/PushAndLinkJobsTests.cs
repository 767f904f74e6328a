using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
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
        private const string SuccessReply = @"{""oktaData"":{""status"":""Success"",
            ""authorizeToken"":{""accessToken"":""access-2"",""refreshToken"":""refresh-2"",""expiresIn"":3600,""tokenType"":""Bearer""}},
            ""myAccountData"":{""claimsToken"":""claims-2""}}";

        [Fact]
        public void AfterSignInAnAnnouncementOpensTheNotificationsAndAFiveDayReminderThePaymentPage()
        {
            const string mfaRequired = @"{""oktaData"":{""status"":""MfaRequired"",""stateToken"":""state-1"",""factors"":[{""id"":""xmail-8"",""factorType"":""Email""}]}}";
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? mfaRequired : request.Path == "/MfaVerify" ? SuccessReply : "{}")))
            {
                var printed = AppStartTests.RunApp(
                    "tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "type Verification code 123456", "tap Continue to dashboard.",
                    @"push {""aps"":{""alert"":{""title"":""PrisaLix"",""body"":""New offers.""}},""notification"":{""promotionId"":""P-7""}}", "tap Yes",
                    @"push {""aps"":{""alert"":""Payment due""},""accountNumber"":""1007654321"",""title"":""Due soon"",""description"":""Due in 5 days.""}", "tap Yes");

                Assert.Contains("notification: PrisaLix: New offers.\n== DashboardTabViewController \"Dashboard\"\n", printed);
                Assert.Contains("\n== NotificationsViewController \"Notifications\"\n", printed);
                Assert.Contains("alert \"Due soon\": Due in 5 days.", printed);
                Assert.Contains("[open] https://www.lender.example/myaccount/paymyloan?account=1007654321&source=message", printed);
                var device = JObject.Parse(server.Requests.Single(r => r.Path == "/UpdateDevice").Body);
                Assert.Equal(Firebase.CloudMessaging.Messaging.SharedInstance.FcmToken, (string)device["fcmToken"]);
                Assert.Matches(new Regex("^[0-9a-f]{32}$"), (string)device["apnToken"]);
            }
        }

        [Fact]
        public async Task ARefundLinkKeptBeforeSignInOpensTheActiveRefundOnceTheTabsOpen()
        {
            const string refunds = @"{""profileId"":5500123,""refunds"":[{""accountNumber"":""1009876543"",""refundNumber"":""RF-1"",""isRefundActive"":false},
                {""accountNumber"":""1007654321"",""refundNumber"":""RF-20931"",""refundAmount"":45.10,""isRefundActive"":true}]}";
            using (var server = new LocalApiServer(request => (200, request.Path == "/Login" ? SuccessReply : request.Path.StartsWith("/PayOff_GetRefundAmount") ? refunds : "{}")))
            {
                var ioc = JobHost.RegisterApp();
                ioc.RegisterSingleton<IMainApplication>(new MainApplication());
                UserStore.ClearAll();
                ioc.Resolve<IUrlNavigationService>().SetViewModelStore("https://www.lender.example/myaccount/customer-refund");
                await ioc.Resolve<IAuthenticationMediator>().LoginAsync("jane@example.com", "Passw0rd!", "device-1", null);
                UserStore.UserProfile = new UserProfileResponse { ProfileID = 5500123 };

                var root = ioc.IoCConstruct<RootViewModel>();
                root.Prepare(new RootViewModelParameter());
                await root.ShowInitialViewModelsCommand.ExecuteAsync();

                var (screen, refund) = JobHost.NavigationRecorder.Calls.Select(c => (c.Method.GetGenericArguments()[0], c.Args.FirstOrDefault())).Last();
                Assert.Equal(typeof(RefundMethodsViewModel), screen);
                Assert.Equal("RF-20931", ((Refund)refund).RefundNumber);
                Assert.Equal("/PayOff_GetRefundAmount/5500123", server.Requests.Last().Path);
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
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton<IMainApplication>(new MainApplication());
            UserStore.AccessToken = "access-1";
            UserStore.UserProfile = new UserProfileResponse { Accounts = new[] { new Account { AccountNumber = 1007654321 } } };
            try
            {
                ioc.Resolve<IUrlNavigationService>().SetViewModelStore(url);

                Assert.Equal(screen, JobHost.NavigationRecorder.Calls.Select(c => c.Method.GetGenericArguments()[0]).SingleOrDefault());
            }
            finally
            {
                UserStore.ClearAll();
            }
        }
    }
}
