/*
 * Drives the loan details screens against a LocalApiServer that answers only the routes each test
 * needs and gives 404 (or, in one test, an empty array) for the rest. Two tests run the whole app
 * from a script of taps and swipes through AppStartTests.RunApp and search the printed screen
 * dumps, which are split on "== ". The other tests build view models from the container set up by
 * RegisterApp and follow navigation through JobHost.NavigationRecorder, handing each recorded
 * parameter to the next view model by hand. Loan 1002 is always the second card, so asserting on
 * "1002" shows that the swiped or selected loan was carried over.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using UIKit;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The dashboard for each loan (swiping the cards on the device), the card's links to the
    /// vehicle and account details, the payoff quote and form, the partner purchase quote, the
    /// dealer and the recalls.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class LoanDetailsJobsTests
    {
        /// <summary>
        /// A string.Format template where {0} is the account number (it also builds the VIN as
        /// "VIN" plus that number), {1} is the remaining payments, {2} the current balance, {3} the
        /// vehicle year and {4} the model; doubled braces come out as literal JSON braces.
        /// Formatting it with 1002, 27, 9875.20 gives "accountNumber":1002 and "vin":"VIN1002".
        /// </summary>
        private const string Loan =
            "{{\"accountNumber\":{0},\"accountNumberString\":\"{0}\",\"remainingPayments\":{1},\"origTermMnthlyQty\":60,\"currentBalance\":{2},\"apr\":4.25," +
            "\"vehicle\":{{\"vin\":\"VIN{0}\",\"vehicleYear\":{3},\"vehicleMake\":\"Risen\",\"vehicleModel\":\"{4}\"}}," +
            "\"dealer\":{{\"dealerName\":\"Riverbend Auto Group\",\"dealerAddress\":\"77 Commerce Street\",\"dealerCity\":\"San Marcos\",\"dealerState\":\"TX\",\"dealerZip\":\"78666\",\"dealerPhoneAreaCode\":\"512\",\"dealerPhoneNumber\":\"555-0177\"}}}}";

        /// <summary>
        /// Returned for the payoff quote route; its amount "9801.40" is what PayoffQuoteViewModel
        /// shows as "9,801.40".
        /// </summary>
        private const string QuoteReply = "{\"amount\":\"9801.40\",\"effectiveDate\":\"2026-12-24T00:00:00\",\"ceCode\":\"Lease\"}";

        /// <summary>
        /// Lists 1001 first and 1002 second, so SelectedIndex 1 or one left swipe lands on loan
        /// 1002 with 27 payments and $9,875.20.
        /// </summary>
        private static readonly string ProfileReply = "{\"firstName\":\"Jane\",\"accounts\":["
            + string.Format(Loan, 1001, 37, 18420.55, 2022, "Tarn LT") + "," + string.Format(Loan, 1002, 27, 9875.20, 2021, "Corvale") + "]}";

        /// <summary>
        /// Deserializes the whole profile on each read, so each caller gets its own Account for
        /// loan 1002.
        /// </summary>
        private static Account SecondLoan => JsonConvert.DeserializeObject<UserProfileResponse>(ProfileReply).Accounts[1];

        /// <summary>
        /// Adds to JobHost.RegisterApp the platform fakes the dashboard needs, and an
        /// AccountLinksProvider over a faked culture provider, so each card's links, such as
        /// PaymentHistory and VehicleAccountInformation, come from that provider.
        /// </summary>
        private static void RegisterApp()
        {
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton(PlatformFake.Of<ICurrentViewModelPresenter>());
            ioc.RegisterSingleton(PlatformFake.Of<IDeviceStore>());
            ioc.RegisterSingleton<IAccountLinksProvider>(new AccountLinksProvider(PlatformFake.Of<ICultureResourceProvider>()));
        }

        [Fact]
        public void SwipingTheCardsShowsTheSecondLoanAndBack()
        {
            // Sign-in succeeds with tokens, the profile returns both loans, and anything else gets
            // 404.
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"refreshToken\":\"r\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : (404, "{}")))
            {
                // Signs in, answers the OK prompt, swipes left and then right, and keeps only the
                // dashboard dumps. screens[0] is the first dashboard, listing both cards. The last
                // two dumps follow the left swipe (loan 1002) and the right swipe (back to 1001).
                var screens = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK", "swipe left", "swipe right")
                    .Split("== ").Where(s => s.StartsWith("DashboardTabViewController")).ToList();

                Assert.Contains("item: 2022 Risen Tarn LT | VIN1001", screens[0]);
                Assert.Contains("item: 2021 Risen Corvale | VIN1002 | Remaining balance | $9,875.20", screens[0]);
                // The balance 9875.20 from the reply shows as currency, $9,875.20, next to its 27
                // remaining payments.
                Assert.Contains("27 payments remaining: $9,875.20", screens[screens.Count - 2]);
                Assert.Contains("37 payments remaining: $18,420.55", screens[screens.Count - 1]);
            }
        }

        [Fact]
        public void TheSwipedLoanCarriesOverToPaymentsBackToTheDashboardAndToItsPaymentHistory()
        {
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"refreshToken\":\"r\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : (404, "{}")))
            {
                // After swiping to loan 1002, the script leaves for Payments, comes back to the
                // Dashboard, answers OK again and opens Payment History; every later screen must
                // still be on 1002.
                var screens = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "swipe left", "tap Payments", "tap Dashboard", "tap OK", "tap Payment History").Split("== ");

                Assert.Contains("tappable: 1002", screens.Last(s => s.StartsWith("PaymentTypeTabViewController")));
                Assert.Contains("27 payments remaining", screens.Last(s => s.StartsWith("DashboardTabViewController")));
                // The payment history request carries the swiped account number in its path.
                Assert.Contains("1002", server.Requests.Last(r => r.Path.StartsWith("/PaymentHistoryApi")).Path);
            }
        }

        [Fact]
        public async Task TheSecondCardsPaymentHistoryLinkOpensOnItsLoanBeforeTheDashboardHasGone()
        {
            // Every route but the profile returns an empty JSON array, so the payment history
            // fetch succeeds with no rows.
            using (var server = new LocalApiServer(request => request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply) : (200, "[]")))
            {
                RegisterApp();
                // Clears stored view model state first, so a selection left by an earlier test
                // can't decide which loan the history opens.
                PrisaLix.Mobile.Core.Stores.ViewModelStore.ClearAll();
                // Loads the profile before the dashboard is built, so Prepare(null) can make its
                // cards from it; index 1 then selects loan 1002.
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var dashboard = Mvx.IoCProvider.IoCConstruct<DashboardTabViewModel>();
                dashboard.Prepare(null);
                dashboard.SelectedIndex = 1;

                // Follows the second card's history link and initializes PaymentHistoryViewModel
                // while the dashboard object is still alive.
                dashboard.AccountLinkSelected.Execute(dashboard.SelectedItem.AccountLinks.Single(link => link.LinkType == AccountLinkType.PaymentHistory));
                await Mvx.IoCProvider.IoCConstruct<PaymentHistoryViewModel>().Initialize();

                // Single also proves that the history was requested exactly once.
                Assert.Contains("1002", server.Requests.Single(r => r.Path.StartsWith("/PaymentHistoryApi")).Path);
            }
        }

        [Fact]
        public async Task TheDetailsLinkOpensTheLoanAndItsPayoffRequestShowsTheServersQuote()
        {
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : request.Path == "/ActiveLoansApi/1002/PayOffQuote" ? (200, QuoteReply)
                : (404, "{}")))
            {
                RegisterApp();
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var dashboard = Mvx.IoCProvider.IoCConstruct<DashboardTabViewModel>();
                dashboard.Prepare(null);
                dashboard.SelectedIndex = 1;

                // Following the details link records one navigation whose first argument is an
                // AccountInformationParameter; the test passes it to the details view model
                // itself.
                dashboard.AccountLinkSelected.Execute(dashboard.SelectedItem.AccountLinks.Single(link => link.LinkType == AccountLinkType.VehicleAccountInformation));
                var details = Mvx.IoCProvider.IoCConstruct<VehicleAccountDetailsViewModel>();
                details.Prepare(Assert.IsType<AccountInformationParameter>(NavigationRecorder.Calls.Single().Args[0]));
                // Requesting a payoff records a second navigation with the Account, which is why
                // Last is read here and not Single.
                await details.RequestPayoffCommand.ExecuteAsync();
                var payoff = Mvx.IoCProvider.IoCConstruct<PayoffQuoteViewModel>();
                payoff.Prepare(Assert.IsType<Account>(NavigationRecorder.Calls.Last().Args[0]));

                Assert.Equal(("2021 Risen Corvale", "VIN1002"), (details.Title, details.SelectedAccount.Vehicle.Vin));
                // The last request is the GET for loan 1002's quote, the only route besides the
                // profile that answers 200.
                Assert.Equal("GET /ActiveLoansApi/1002/PayOffQuote", server.Requests.Select(r => $"{r.Method} {r.Path}").Last());
                Assert.Equal("9,801.40", payoff.PayoffAmount);
                Assert.Equal(4, payoff.ThingsToKnow.Count);
            }
        }

        [Fact]
        public async Task ThePayoffFormAsksForTheQuoteAndOpensTheForm()
        {
            // Only the quote route is answered. The Single assertion below shows the form command
            // asks for the quote once and makes no other call.
            using (var server = new LocalApiServer(request => request.Path == "/ActiveLoansApi/1002/PayOffQuote" ? (200, QuoteReply) : (404, "{}")))
            {
                RegisterApp();
                var payoff = Mvx.IoCProvider.IoCConstruct<PayoffQuoteViewModel>();
                payoff.Prepare(SecondLoan);

                // The command runs in the background, so the loop polls the recorder for up to 100
                // × 50 ms before asserting.
                payoff.PayoffFormCommand.Execute("https://forms.example/payoff.pdf");
                for (var i = 0; i < 100 && NavigationRecorder.Calls.Count == 0; i++)
                {
                    await Task.Delay(50);
                }

                Assert.Equal("/ActiveLoansApi/1002/PayOffQuote", Assert.Single(server.Requests).Path);
                Assert.Equal("https://forms.example/payoff.pdf", Assert.IsType<WebViewParameter>(Assert.Single(NavigationRecorder.Calls).Args[0]).Url);
            }
        }

        [Fact]
        public async Task APartnerContractOpensThePurchaseQuoteWithTheTokenTheServerIssues()
        {
            // The contract terms answer with an empty object and the renewal token route issues
            // "ott-7", which must end up in the web view URL.
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/ContractTerms") ? (200, "{}")
                : request.Path == "/ActiveLoansApi/1002/RenewalToken" ? (200, "{\"token\":\"ott-7\"}")
                : (404, "{}")))
            {
                RegisterApp();
                var details = Mvx.IoCProvider.IoCConstruct<VehicleAccountDetailsViewModel>();
                CancelAlertQuestion question = null;
                // Puts a partner contractType in front of the Loan JSON; Substring(1) drops the
                // template's opening brace, because the prefix already supplies it.
                var account = JsonConvert.DeserializeObject<Account>("{\"contractType\":\"Nissan\"," + string.Format(Loan, 1002, 27, 9875.20, 2021, "Corvale").Substring(1));

                details.Prepare(new AccountInformationParameter(account, false));
                // The handler is attached before ViewAppeared because ViewAppeared raises the
                // interaction; without it, question would stay null on the next lines.
                details.PurchaseQuoteQrdAlertInteraction.Requested += (sender, e) => question = e.Value;
                details.ViewAppeared();
                // Confirming the alert starts the token request and the navigation in the
                // background, so the loop below waits for the navigation.
                question.Callback(DialogOptionResult.Confirm);
                for (var i = 0; i < 100 && NavigationRecorder.Calls.Count == 0; i++)
                {
                    await Task.Delay(50);
                }

                // The VIN goes out in the body of the single POST, and the token comes back as the
                // purchase-quote URL's query.
                Assert.Contains("\"Vin\":\"VIN1002\"", server.Requests.Single(r => r.Method == "POST").Body);
                Assert.EndsWith("purchase-quote?token=ott-7", Assert.IsType<WebViewParameter>(Assert.Single(NavigationRecorder.Calls).Args[0]).Url);
            }
        }

        [Fact]
        public async Task TheDealerIsCalledThroughTheDialerAndItsRecallPageOpensOnlyWhenAskedFor()
        {
            RegisterApp();
            var dealer = Mvx.IoCProvider.IoCConstruct<DealershipInfoViewModel>();
            string dialed = null;
            // MvvmCross's messenger holds subscriptions weakly by default, so the token is kept
            // alive by GC.KeepAlive at the end until the message has been read.
            var token = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<CallDialMessage>(message => dialed = message.PhoneNumber);
            dealer.Prepare(SecondLoan);
            // Console.Out is swapped for a StringWriter to catch the "[open] …" line printed when
            // the recall page opens; the finally block puts it back for later tests.
            var output = Console.Out;
            var printed = new StringWriter();
            try
            {
                Console.SetOut(printed);
                dealer.GoToPhoneCommand.Execute(null);
                // The recorder answers each navigation with Answer: the first recall check gets
                // false and prints nothing, the second gets true and prints one open line.
                NavigationRecorder.Answer = false;
                await dealer.CheckRecallInformationCommand.ExecuteAsync();
                NavigationRecorder.Answer = true;
                await dealer.CheckRecallInformationCommand.ExecuteAsync();
            }
            finally
            {
                Console.SetOut(output);
            }

            // The number joins the area code and the phone number with a dash: "512" and
            // "555-0177" give "512-555-0177".
            Assert.Equal(("Riverbend Auto Group", "512-555-0177"), (dealer.DealerName, dialed));
            // Both recall checks navigate to RecallInformationViewModel, whatever the answer, but
            // only one of them printed the page's URL.
            Assert.Equal(2, NavigationRecorder.Calls.Count(call => call.Method.IsGenericMethod && call.Method.GetGenericArguments()[0] == typeof(RecallInformationViewModel)));
            Assert.Equal("[open] https://www.nhtsa.gov/recalls?vin=VIN1002" + Environment.NewLine, printed.ToString());
            GC.KeepAlive(token);
        }
    }
}
