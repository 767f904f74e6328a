/*
 * Follows the other ways to pay from their entry points. These are the rewards call to action, pay
 * with points through amount, review and redemption, the pay-by-mail and cash screens, and the
 * NextGen debit hand-off. Most tests build the container with JobHost, run a view model's command
 * and read NavigationRecorder.Calls. Because the recorder opens no screens, they then prepare the
 * next view model by hand from the recorded parameter. Setting NavigationRecorder.Answer
 * beforehand decides what a screen opened for a result returns, such as the amount a user would
 * pick. Two tests instead drive the whole app through AppStartTests.RunApp with a script of taps
 * and typing, and inspect the screen text it returns.
 */
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// Other ways to pay, pay with reward points and the NextGen debit payment,
    /// from their entries to the screens they open, through the view models, mediators
    /// and the API part.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class OtherWaysAndPointsTests
    {
        /// <summary>
        /// The loan shared by the tests: account 1001 with 250 due, and a contact city and state
        /// that the cash steps show as "Austin, TX". Assert.Same in the last test relies on this
        /// being one instance.
        /// </summary>
        private static readonly Account Loan = JsonConvert.DeserializeObject<Account>(
            "{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"accountStatusCode\":\"Open\",\"nextDueAmount\":250,\"totalAmountDue\":250,\"vehicle\":{\"vin\":\"VIN1\"},\"contactInfo\":{\"city\":\"Austin\",\"state\":\"TX\"}}");

        [Fact]
        public async Task TheRewardsCtaOpensPayWithPointsWithTheMembersPoints()
        {
            // Only the points lookup for member M1 answers; any other path gets a 404.
            using (var server = new LocalApiServer(request => request.Path == "/PayOff_GetZalvaVexPoints/M1"
                ? (200, "{\"memberNumber\":\"M1\",\"offerId\":\"O1\",\"gmfRedeemableEligible\":\"yes\",\"gmfMinRedeemableDollarAmount\":10," +
                        "\"redeemablePointBalanceInDollars\":125,\"redeemablePointBalanceInPoints\":12500,\"totalPointBalanceInPoints\":12500}")
                : (404, "{}")))
            {
                JobHost.RegisterApp();
                // The rewards come from the server reply through the mediator and API client
                // registered by RegisterApp.
                var rewards = await Mvx.IoCProvider.Resolve<IRewardsMediator>().GetRewards(new UserProfileResponse { MemberNumber = "M1" });
                var cta = new ZalvaVexCtaModel(rewards, Loan, ZalvaVexCtaModel.ZalvaVexCtaDisplayType.Button);
                Assert.True(cta.Visible);

                await cta.GoToRewardsCommand.ExecuteAsync();

                // This navigation passes the view model's name as a string, so it is not a generic
                // Navigate call and would not appear in Navigations. The raw Calls list is read
                // instead.
                var (method, args) = NavigationRecorder.Calls.Single();
                Assert.Equal("PayWithPointsViewModel", args[0]);
                var pointsScreen = new PayWithPointsViewModel();
                pointsScreen.Prepare((PayWithPointsParameter)args[1]);
                // The reply's 12500 points, 125 redeemable dollars and 10-dollar minimum become
                // these texts.
                Assert.Equal($"12,500 {TextConstants.Text_AvailablePointsHeader}", pointsScreen.AmountText);
                Assert.Equal("$125.00", pointsScreen.LineItemValueText);
                Assert.Equal("$10.00", pointsScreen.MinimumAmountText);
                Assert.Equal("Pay with Points", pointsScreen.Title);
            }
        }

        /// <summary>
        /// Literal JSON braces are doubled for string.Format, where {0} fills the dollar balance
        /// and {1} the point balance. Format(Points, 100, 10000) gives the lower balance the
        /// redemption test expects afterwards.
        /// </summary>
        private const string Points = "{{\"memberNumber\":\"M1\",\"offerId\":\"O1\",\"gmfMinRedeemableDollarAmount\":10,\"gmfRedeemableDollars\":125," +
            "\"gmfRedeemablePoints\":12500,\"redeemablePointBalanceInDollars\":{0},\"redeemablePointBalanceInPoints\":{1}}}";

        [Fact]
        public async Task TwentyFiveDollarsOfPointsAreRedeemedOnceTheTermsAreAcceptedAndTheBalanceIsReadAgain()
        {
            var redeemed = false;
            using (var server = new LocalApiServer(request =>
            {
                // Once any POST arrives, the flag stays true, so every later read returns the
                // 100-dollar, 10000-point balance.
                redeemed |= request.Method == "POST";
                return (200, request.Method == "POST" ? "{\"redemptionAuthNumber\":\"RA1\"}" : redeemed ? string.Format(Points, 100, 10000) : string.Format(Points, 125, 12500));
            }))
            {
                JobHost.RegisterApp();
                PrisaLix.Mobile.Api.Stores.UserStore.UserProfile = new UserProfileResponse { MemberNumber = "M1" };
                var rewards = await Mvx.IoCProvider.Resolve<IRewardsMediator>().GetRewards(PrisaLix.Mobile.Api.Stores.UserStore.UserProfile);
                var pointsScreen = new PayWithPointsViewModel();
                pointsScreen.Prepare(new PayWithPointsParameter(Loan, rewards));
                // The amount screen is opened for a result, and this answer makes it return 25
                // dollars.
                NavigationRecorder.Answer = new PaymentAmountReturnParameter(new PaymentAmount(25m));

                await ((MvvmCross.Commands.IMvxAsyncCommand)pointsScreen.ReviewPaymentCommand).ExecuteAsync();

                // The recorder's first three calls are the amount screen with its bounds, the
                // review with its parameter, and a navigation to ConfirmPayWithPointsViewModel.
                // The bounds run from the offer's 10-dollar minimum up to 125 dollars.
                var bounds = (PayWithPointsAmountParameter)NavigationRecorder.Calls[0].Args[0];
                Assert.Equal((10m, 125m), (bounds.MinAvailable.Amount, bounds.MaxAvailable.Amount));
                var review = new ReviewPayWithPointsViewModel(Mvx.IoCProvider.Resolve<IRewardsMediator>());
                review.Prepare((ReviewPayWithPointsParameter)NavigationRecorder.Calls[1].Args[0]);
                Assert.Equal(typeof(ConfirmPayWithPointsViewModel), NavigationRecorder.Calls[2].Method.GetGenericArguments()[0]);

                // A submit before the terms are accepted must send nothing.
                await ((MvvmCross.Commands.IMvxAsyncCommand)review.SubmitPaymentCommand).ExecuteAsync();
                Assert.DoesNotContain(server.Requests, r => r.Method == "POST");
                review.TermsAndConditionsField.Value = true;
                await ((MvvmCross.Commands.IMvxAsyncCommand)review.SubmitPaymentCommand).ExecuteAsync();

                var redemption = server.Requests.Single(r => r.Method == "POST").Body;
                // The body holds the answered 25 dollars and the offer from the points reply.
                Assert.Contains("\"redemptionAmountInDollars\":25", redemption);
                Assert.Contains("\"offerId\":\"O1\"", redemption);
                Assert.Equal("Close", NavigationRecorder.Calls.Last().Method.Name);
                // The 10000 points can only come from the server's reply after the POST, so the
                // balance is read again rather than reused.
                var balance = await Mvx.IoCProvider.Resolve<IRewardsMediator>().GetRewards(PrisaLix.Mobile.Api.Stores.UserStore.UserProfile);
                Assert.Equal(10000m, balance.RedeemablePointBalanceInPoints);
            }
        }

        private const string SignedIn = "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}";

        /// <summary>
        /// One NextGen account, 1001, with 512.34 currently due; the pay-by-mail test adds a
        /// past-due amount by text replacement.
        /// </summary>
        private const string MemberProfile = "{\"firstName\":\"Jane\",\"memberId\":\"M1\",\"accounts\":[{\"accountNumber\":1001,\"accountNumberString\":\"1001\"," +
            "\"accountStatusCode\":\"Open\",\"productType\":\"NextGen\",\"currentDueAmount\":512.34}]}";

        [Fact]
        public void AfterBackFromThePointsReviewReviewPaymentOpensTheAmountAgain()
        {
            // Login, the profile and the points lookup are answered; every other path gets an
            // empty array.
            using (new LocalApiServer(request => request.Path == "/Login" ? (200, SignedIn)
                : request.Path.EndsWith("/GetUserProfile") ? (200, MemberProfile)
                : request.Path == "/PayOff_GetZalvaVexPoints/M1" ? (200, "{\"memberNumber\":\"M1\",\"offerId\":\"O1\",\"gmfRedeemableEligible\":\"yes\",\"gmfMinRedeemableDollarAmount\":10," +
                    "\"gmfRedeemableDollars\":125,\"gmfRedeemablePoints\":12500,\"redeemablePointBalanceInDollars\":125,\"redeemablePointBalanceInPoints\":12500}")
                : (200, "[]")))
            {
                // A new app process has read no points yet (the user store keeps them between runs here).
                PrisaLix.Mobile.Api.Stores.UserStore.ZalvaVex = null;
                // The script ends with Confirm, back and Review Payment again. The returned text
                // is split into screen dumps at each newline followed by "== ".
                var screens = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login",
                    "tap Payments", "tap Redeem Points", "tap Review Payment", "type Other Amount 25", "tap Confirm", "back", "tap Review Payment").Split("\n== ");

                // The third dump from the end shows the points review. The last one shows the
                // amount screen titled "Amount to Redeem", not the review again.
                Assert.StartsWith("ReviewPayWithPointsViewController", screens[^3]);
                Assert.StartsWith("PayWithPointsAmountViewController \"Amount to Redeem\"", screens[^1]);
            }
        }

        [Fact]
        public void ThePayByMailScreenShowsThePastDueAndTheCurrentDueInBothRows()
        {
            // Only login and the profile answer, and the profile gains a 40 past-due amount.
            using (new LocalApiServer(request => request.Path == "/Login" ? (200, SignedIn)
                : request.Path.EndsWith("/GetUserProfile") ? (200, MemberProfile.Replace("\"currentDueAmount\":512.34", "\"currentDueAmount\":512.34,\"pastDueAmount\":40"))
                : (404, "{}")))
            {
                var screen = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Payments", "tap Other payment options.", "tap Regular payment / No fee.");

                Assert.Contains("text ProcessListMailInfoBlockCellPastDueData: $40.00", screen);
                // Splitting on the current-due text yields one more part than it has occurrences,
                // so 3 parts mean it appears exactly twice.
                Assert.Equal(2, screen.Split("text ProcessListMailInfoBlockCellCurrentDueData: $512.34").Length - 1);
            }
        }

        [Fact]
        public async Task ARedemptionTheServerRefusesShowsItsWordsOnTheReviewWhichStaysOpen()
        {
            // Every POST is refused with a 400 and a message; every other request gets points at
            // 125 dollars and 12500 points.
            using (new LocalApiServer(request => request.Method == "POST"
                ? (400, "{\"respCode\":\"400\",\"respMessage\":\"Redeem in steps of 5 dollars.\"}")
                : (200, string.Format(Points, 125, 12500))))
            {
                var ioc = JobHost.RegisterApp();
                // The review is built from the container, so these two registrations join
                // RegisterApp's services before it.
                ioc.LazyConstructAndRegisterSingleton<PrisaLix.Mobile.Core.Interfaces.INotificationProvider, PrisaLix.Mobile.Core.Services.NotificationProvider>();
                ioc.RegisterSingleton(PlatformFake.Of<PrisaLix.Mobile.Core.Interfaces.ICultureResourceProvider>());
                PrisaLix.Mobile.Api.Stores.UserStore.UserProfile = new UserProfileResponse { MemberNumber = "M1" };
                var review = ioc.IoCConstruct<ReviewPayWithPointsViewModel>();
                // 37.50 dollars for member M1 and offer O1; the server refuses it whatever the
                // amount.
                review.Prepare(new ReviewPayWithPointsParameter(Loan, 37.50m, "M1", "O1"));
                review.TermsAndConditionsField.Value = true;

                await ((MvvmCross.Commands.IMvxAsyncCommand)review.SubmitPaymentCommand).ExecuteAsync();

                // The server's respMessage becomes the single notification's sub-text. With no
                // call recorded, the review neither closed nor navigated.
                Assert.Equal("Redeem in steps of 5 dollars.", review.NotificationItems.Single().StaticSubText);
                Assert.Empty(NavigationRecorder.Calls);
            }
        }

        [Fact]
        public async Task AnAmountUnderTheOffersMinimumShowsItsMessageAndGoesNoFurther()
        {
            // No server is started, because the amount is rejected before any request.
            JobHost.RegisterApp();
            var pointsScreen = new PayWithPointsViewModel();
            pointsScreen.Prepare(new PayWithPointsParameter(Loan, JsonConvert.DeserializeObject<ZalvaVexResponse>(string.Format(Points, 125, 12500))));
            // 5 dollars is under the 10-dollar minimum in the points reply.
            NavigationRecorder.Answer = new PaymentAmountReturnParameter(new PaymentAmount(5m));

            await ((MvvmCross.Commands.IMvxAsyncCommand)pointsScreen.ReviewPaymentCommand).ExecuteAsync();

            // Only the amount screen was opened; the review never was.
            Assert.Single(NavigationRecorder.Calls);
            Assert.Equal(TextConstants.ValidationText_PointsAmountLessThanValue, ((Acr.UserDialogs.UserDialogsImpl)Acr.UserDialogs.UserDialogs.Instance).LastAlert?.Message);
            // Without this, a null text would equal the null that ?. gives when no alert was
            // shown.
            Assert.False(string.IsNullOrEmpty(TextConstants.ValidationText_PointsAmountLessThanValue));
        }

        [Fact]
        public async Task ADebitPaymentShowsTheFeeNoticeThenOpensTheNextGenPageWithTheSignedRequest()
        {
            // Only the NextGen endpoint answers, with an hmac and a timestamp.
            using (var server = new LocalApiServer(request => request.Path == "/NextGenApi"
                ? (200, "{\"hmac\":\"ab12\",\"timestamp\":1700000000000}")
                : (404, "{}")))
            {
                var ioc = JobHost.RegisterApp();
                ioc.RegisterSingleton(PlatformFake.Of<ICurrentViewModelPresenter>());
                ioc.RegisterSingleton<IAccountsProvider>(new AccountsProvider());
                // The notice screen is opened for a result, and this answer lets the tab go on
                // past it to the request.
                NavigationRecorder.Answer = new WesterUnionNoticeResultParameter(true, false, false);
                var tab = ioc.IoCConstruct<PaymentTypeTabViewModel>();
                tab.UserProfile = new UserProfileResponse { EmailAddress = "jane@example.com" };
                // The tab takes the account from the dropdown selection and the email from the
                // profile; both show up in the request body.
                tab.SelectedDropdownItem = new DropdownItem<Account>(Loan);

                await tab.MakeDebitPaymentCommand.ExecuteAsync();

                var notice = (WesterUnionNoticeParameter)NavigationRecorder.Calls[0].Args[0];
                // The fee notice follows the loan's PaysFees, and this is not the
                // manage-debit-cards variant.
                Assert.Equal((Loan.PaysFees, false), (notice.ShowDebitFee, notice.IsForManageDebitCards));
                var request = server.Requests.Single();
                Assert.Contains("\"creditAccount\":\"1001\"", request.Body);
                Assert.Contains("\"emailAddress\":\"jane@example.com\"", request.Body);
                var (method, args) = NavigationRecorder.Calls[1];
                Assert.Equal(typeof(NextGenDebitWebsiteViewModel), method.GetGenericArguments()[0]);
                var page = new NextGenDebitWebsiteViewModel();
                page.Prepare((NextGenSpeedpayWebsiteParameter)args[0]);
                // The page loads the payment-options URL, and the hmac from the server reply
                // travels in the parameter.
                Assert.Equal(Urls.PaymentOptionsUrl, page.WebViewUrl);
                Assert.Equal("ab12", ((NextGenSpeedpayWebsiteParameter)args[0]).DebitDetails.Hmac);
            }
        }

        [Fact]
        public void EachOtherWayOpensItsStepsForTheSameAccount()
        {
            JobHost.RegisterApp();
            var overview = new OtherPaymentsViewModel();
            overview.Prepare(Loan);

            // The cash command navigates with the very same Loan instance, which Assert.Same
            // checks below.
            overview.GoToCashWesternUnionCommand.Execute(null);

            var (method, args) = NavigationRecorder.Calls.Single();
            Assert.Equal(typeof(OtherPaymentsCashWUViewModel), method.GetGenericArguments()[0]);
            Assert.Same(Loan, args[0]);
            var cashWesternUnion = new OtherPaymentsCashWUViewModel();
            cashWesternUnion.Prepare(Loan);
            var steps = cashWesternUnion.Steps;
            // The first step carries the screen's title, and the next line makes sure that title
            // is not empty.
            Assert.Equal(cashWesternUnion.Title, steps[0].Info);
            Assert.False(string.IsNullOrEmpty(cashWesternUnion.Title));
            Assert.Contains(steps, step => step.Info == TextConstants.Text_WU_Cash_StepOneInstructions && step.StepNumber == 1);
            // The loan's block is no step; the texts show the account holder's market.
            var block = steps.Single(step => step.CashPaymentDetails != null);
            // The block holds the account number, the 250 due as its send amount, and step number
            // 0.
            Assert.Equal((1001L, 250m, 0), (block.CashPaymentDetails.AccountNumber, block.CashPaymentDetails.SendAmount, block.StepNumber));
            // Step 3 fills in the loan's contact city and state.
            Assert.Contains(steps, step => step.StepNumber == 3 && step.Info.Contains("locations in Austin, TX."));

            var phone = new OtherPaymentsPhoneViewModel();
            phone.Prepare(Loan);
            // The phone screen's cell carries the account number as text.
            Assert.Equal("1001", phone.Steps.Single(step => step.PhoneCellItem != null).PhoneCellItem.AccountNumber);
            // No step text may contain "@@" or a word in braces such as {City}.
            Assert.All(phone.Steps.Where(step => step.Info != null), step => Assert.DoesNotMatch("@@|{[A-Za-z]+}", step.Info));
        }
    }
}
