/*
 * Drives the wallet and refund flows through their view models against a LocalApiServer that
 * answers each request from a lambda and records it, so tests can assert on paths, methods and
 * bodies. Each test registers the app container through RegisterApp. It builds each screen's view
 * model with IoCConstruct or new and prepares it with the argument that NavigationRecorder
 * captured from the previous screen's navigation, standing in for the navigation service.
 * ThroughForm replays the add/edit form round trip by running a list command twice, the second
 * time with the form's close result set as NavigationRecorder.Answer. Refund tests seed the static
 * UserStore profile and refund list and clear them afterwards, because those stores outlive a
 * single test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MvvmCross;
using MvvmCross.IoC;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// Manage payment methods: the wallet list a payment opens, its add entry, and the
    /// form that saves a new bank account; claim a refund: the dashboard's refund notice,
    /// the refund methods screen, the mail screen, the funding portal's return and the refund
    /// request; through the view models, mediators and the API part.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class WalletStatementsRefundsTests
    {
        /// <summary>
        /// The loan the payment belongs to; its account number 1001 is what the wallet create
        /// request body must contain.
        /// </summary>
        private static readonly Account Loan = JsonConvert.DeserializeObject<Account>(
            "{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"accountStatusCode\":\"Open\",\"nextDueAmount\":250}");

        /// <summary>
        /// The one wallet given to the first test, also passed as the selected wallet; its WalletId
        /// W1 is how the list assertion finds it.
        /// </summary>
        private static readonly Wallet Checking = JsonConvert.DeserializeObject<Wallet>(
            "{\"walletId\":\"W1\",\"accountName\":\"Everyday checking\",\"debitAccount\":\"123456789\",\"debitRouting\":\"021000021\"}");

        /// <summary>
        /// Registers the app services through JobHost and adds a PlatformFake ITimeService
        /// singleton on top; each test calls it inside its server's using block.
        /// </summary>
        private static void RegisterApp()
        {
            JobHost.RegisterApp().RegisterSingleton(PlatformFake.Of<ITimeService>());
        }

        /// <summary>
        /// The list shows W1 in some group, and the only group with a Command is the add entry;
        /// running it must record exactly one navigation, to the form, whose argument then prepares
        /// a form that saves.
        /// </summary>
        [Fact]
        public async Task ThePaymentsWalletListsItsMethodsAndItsAddEntrySavesANewBankAccount()
        {
            // Every request gets 200 with an empty JSON object; the test only inspects what was
            // sent.
            using (var server = new LocalApiServer(request => (200, "{}")))
            {
                RegisterApp();
                var list = Mvx.IoCProvider.IoCConstruct<PaymentMethodsViewModel>();
                list.Prepare(new PaymentMethodsParameter(Loan, new List<Wallet> { Checking }, Checking, true, false));

                Assert.Contains(list.GroupedPaymentMethods, group => group.Wallets?.Single().WalletId == "W1");
                // Single also asserts that exactly one group carries a command.
                var addEntry = list.GroupedPaymentMethods.Single(group => group.Command != null);
                await addEntry.Command.ExecuteAsync(addEntry);

                // The recorded call is its method info plus argument array; Single fails if the
                // add entry navigated more than once or not at all.
                var (method, args) = NavigationRecorder.Calls.Single();
                Assert.Equal(typeof(AddEditPaymentMethodViewModel), method.GetGenericArguments()[0]);
                // The form is prepared with the parameter the list sent, as the navigation service
                // would hand it over.
                var form = new AddEditPaymentMethodViewModel();
                form.Prepare((AddEditPaymentParameter)args[0]);
                form.AccountNickName.Value = "Rainy day savings";
                form.DebitAccount.Value = "987654321";
                form.DebitRouting.Value = "011000015";
                await form.AddOrEditCommand.ExecuteAsync();

                // The save must reach the create endpoint as a POST carrying both the new account
                // number and the loan's 1001.
                var create = server.Requests.Single(request => request.Path == "/WalletsAPIURL/create");
                Assert.Equal("POST", create.Method);
                Assert.Contains("987654321", create.Body);
                Assert.Contains("1001", create.Body);
                Assert.True(form.WalletAddedOrEditted);
            }
        }

        /// <summary>
        /// Runs the list's command that opens the form, lets the form do its part, then runs the
        /// command again with the form's result as the answer, as the list gets it when the form
        /// closes.
        /// </summary>
        private static async Task ThroughForm(Func<Task> listCommand, Func<AddEditPaymentMethodViewModel, Task> fill)
        {
            await listCommand();
            var form = Mvx.IoCProvider.IoCConstruct<AddEditPaymentMethodViewModel>();
            // Takes the last Navigate call, so navigations left from earlier rounds in the same
            // test are skipped.
            form.Prepare((AddEditPaymentParameter)NavigationRecorder.Calls.Last(call => call.Method.Name == "Navigate").Args[0]);
            await fill(form);
            // Polls up to 100 times at 20 ms, about two seconds, until the latest recorded call is
            // Close, because the form may close after fill's task completes; if it never closes,
            // the loop just ends.
            for (var i = 0; i < 100 && NavigationRecorder.Calls.Last().Method.Name != "Close"; i++)
            {
                await Task.Delay(20);
            }
            // Args[1] of the Close call is the result the form closed with; putting it in Answer
            // makes the second listCommand run receive it as the navigation's return value.
            NavigationRecorder.Answer = NavigationRecorder.Calls.Last().Args[1];
            await listCommand();
            // Reset so later navigations in the test get no answer.
            NavigationRecorder.Answer = null;
        }

        /// <summary>
        /// The server keeps a mutable list of wallet JSON: create appends W2, modify renames the
        /// first wallet, delete removes the wallet named in the query, and getwallets returns the
        /// current list. So the list only shows a change if it refetches after the form closes.
        /// </summary>
        [Fact]
        public async Task AWalletAddedRenamedOrDeletedShowsInTheListAtOnce()
        {
            var wallets = new List<string> { @"{""walletId"":""W1"",""accountName"":""Everyday checking"",""accountType"":""BA"",""debitAccount"":""123456789"",""debitRouting"":""021000021""}" };
            using (var server = new LocalApiServer(request =>
            {
                // The switch key is method plus path with the query string cut off, so a DELETE to
                // delete?walletId=W2 still matches.
                switch (request.Method + " " + request.Path.Split('?')[0])
                {
                    case "POST /WalletsAPIURL/create": wallets.Add(@"{""walletId"":""W2"",""accountName"":""Rainy day savings"",""debitAccount"":""987654321""}"); break;
                    case "POST /WalletsAPIURL/modify": wallets[0] = wallets[0].Replace("Everyday", "Household"); break;
                    // Splitting on walletId= and taking [1] gives the id, e.g. W2, and RemoveAll
                    // drops every entry whose JSON contains it.
                    case "DELETE /WalletsAPIURL/delete": wallets.RemoveAll(wallet => wallet.Contains(request.Path.Split("walletId=")[1])); break;
                }
                // getwallets is matched by prefix because it may carry a query; every other path
                // answers with an empty object.
                return (200, request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? "[" + string.Join(",", wallets) + "]" : "{}");
            }))
            {
                RegisterApp();
                var list = Mvx.IoCProvider.IoCConstruct<PaymentMethodsViewModel>();
                // The list starts with only the first wallet and no selected wallet.
                list.Prepare(new PaymentMethodsParameter(Loan, JsonConvert.DeserializeObject<List<Wallet>>("[" + wallets[0] + "]"), null, true, false));
                // Flattens every group's wallets in display order, treating a null Wallets as
                // empty, e.g. the add entry's group.
                string[] Names() => list.GroupedPaymentMethods.SelectMany(group => group.Wallets ?? new List<Wallet>()).Select(wallet => wallet.AccountName).ToArray();
                // Finds the one displayed wallet with that id, so the edit command gets the object
                // the list holds.
                Wallet Shown(string id) => list.GroupedPaymentMethods.SelectMany(group => group.Wallets ?? new List<Wallet>()).Single(wallet => wallet.WalletId == id);
                var addEntry = list.GroupedPaymentMethods.Single(group => group.Command != null);

                await ThroughForm(() => list.AddPaymentMethodCommand.ExecuteAsync(addEntry), form =>
                {
                    (form.AccountNickName.Value, form.DebitAccount.Value, form.DebitRouting.Value) = ("Rainy day savings", "987654321", "011000015");
                    return form.AddOrEditCommand.ExecuteAsync();
                });
                // After the add, the refreshed list shows both wallets, original first.
                Assert.Equal(new[] { "Everyday checking", "Rainy day savings" }, Names());

                // A bank account (no routing shown) is renamed, and the success alert says so.
                await ThroughForm(() => list.EditPaymentMethodCommand.ExecuteAsync(Shown("W1")), form =>
                {
                    form.AccountNickName.Value = "Household checking";
                    return form.AddOrEditCommand.ExecuteAsync();
                });
                // The modify request carries the new nickname.
                Assert.Contains(@"""accountName"":""Household checking""", server.Requests.Single(r => r.Path == "/WalletsAPIURL/modify").Body);
                // Reads the last alert through the dialogs implementation, so this assumes
                // UserDialogs.Instance is a UserDialogsImpl.
                Assert.Equal("Nickname Updated", ((UserDialogsImpl)UserDialogs.Instance).LastAlert.Title);
                Assert.Equal(new[] { "Household checking", "Rainy day savings" }, Names());

                // The delete is confirmed with the alert's Delete option.
                await ThroughForm(() => list.EditPaymentMethodCommand.ExecuteAsync(Shown("W2")), form =>
                {
                    // Answers the confirmation by choosing the action whose text is the Delete
                    // button constant, so the delete proceeds; DeleteCommand is not awaited, and
                    // ThroughForm's polling waits for the form's Close.
                    form.ConfirmDeleteInteraction.Requested += (sender, args) => args.Value.SetAnswer(args.Value.AlertActions.Single(action => action.Text == TextConstants.Alert_Button_Delete).OptionResult);
                    form.DeleteCommand.Execute();
                    return Task.CompletedTask;
                });
                // Exactly one DELETE, and it names W2.
                Assert.Single(server.Requests, r => r.Method == "DELETE" && r.Path.Contains("walletId=W2"));
                Assert.Equal(new[] { "Household checking" }, Names());
            }
        }

        /// <summary>
        /// The create endpoint refuses with 400 and a per-field model state error; every other path
        /// succeeds.
        /// </summary>
        [Fact]
        public async Task AWalletTheServerRefusesKeepsTheFormOpenWithTheServersWordsInItsNotification()
        {
            using (var server = new LocalApiServer(request => request.Path == "/WalletsAPIURL/create"
                ? (400, @"{""message"":""The request is invalid."",""modelState"":{""debitRouting"":[""The routing number is not valid.""]}}")
                : (200, "{}")))
            {
                RegisterApp();
                new App().Initialize();
                var form = Mvx.IoCProvider.IoCConstruct<AddEditPaymentMethodViewModel>();
                // The form is prepared directly for account 1001 with no existing wallet.
                form.Prepare(new AddEditPaymentParameter(null, 1001, false, ProductType.NextGen, null));
                (form.AccountNickName.Value, form.DebitAccount.Value, form.DebitRouting.Value) = ("Rainy day savings", "987654321", "123456789");

                await form.AddOrEditCommand.ExecuteAsync();

                // Exactly one notification appears, and its subtext is the field's message from
                // modelState rather than the top-level message.
                Assert.Equal("The routing number is not valid.", Assert.Single(form.NotificationItems).StaticSubText);
                Assert.False(form.WalletAddedOrEditted);
                // No navigation at all is recorded, so the form stays open.
                Assert.Empty(NavigationRecorder.Calls);
            }
        }

        /// <summary>
        /// A profile with ID 77 and one account 1001 with a mailing address; the refund lookup
        /// paths below end in this profile ID.
        /// </summary>
        private const string LoanWithAddress =
            "{\"profileID\":77,\"accounts\":[{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"contactInfo\":" +
            "{\"accountFirstName\":\"Jane\",\"accountLastName\":\"Doe\",\"address\":\"1200 Example Avenue\",\"city\":\"Austin\",\"state\":\"TX\",\"zip\":\"78701\"}}]}";

        /// <summary>
        /// An active refund R7 of 42.5 on account 1001.
        /// </summary>
        private static readonly Refund ActiveRefund = JsonConvert.DeserializeObject<Refund>(
            "{\"accountNumber\":\"1001\",\"refundNumber\":\"R7\",\"refundAmount\":42.5,\"isRefundActive\":true}");

        [Fact]
        public async Task TheDashboardOffersTheLoansRefundThatAClaimByMailToTheCustomersAddressTakesAway()
        {
            // Paths not listed get a 404.
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GetUserProfile") ? (200, LoanWithAddress)
                : request.Path == "/PayOff_GetRefundAmount/77" ? (200, "{\"refunds\":[" + JsonConvert.SerializeObject(ActiveRefund) + "]}")
                : request.Path == "/PayOff_ProcessRefundRequest" ? (200, "{\"isError\":false}")
                : (404, "{}")))
            {
                RegisterApp();
                // The dashboard resolves these further services, so each gets a fake or a concrete
                // provider.
                Mvx.IoCProvider.RegisterSingleton(PlatformFake.Of<ICurrentViewModelPresenter>());
                Mvx.IoCProvider.RegisterSingleton(PlatformFake.Of<IDeviceStore>());
                Mvx.IoCProvider.RegisterSingleton<IAccountLinksProvider>(new AccountLinksProvider(PlatformFake.Of<ICultureResourceProvider>()));
                // Loads the profile from the server first, so the dashboard finds a signed-in user
                // in the store.
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var dashboard = Mvx.IoCProvider.IoCConstruct<DashboardTabViewModel>();
                dashboard.Prepare(null);

                dashboard.ViewAppearing();
                // The notification item is set after ViewAppearing returns, so this polls up to
                // about two seconds for it.
                for (var wait = 0; wait < 100 && dashboard.AccountNotificationItem == null; wait++)
                    await Task.Delay(20);
                await dashboard.AccountNotificationItem.ActionCommand.ExecuteAsync();
                var methods = Mvx.IoCProvider.IoCConstruct<RefundMethodsViewModel>();
                // Single asserts the notification's action made exactly one navigation; its
                // argument is the refund.
                methods.Prepare((Refund)NavigationRecorder.Calls.Single().Args[0]);
                await methods.SelectMailRefundCommand.ExecuteAsync();
                var mail = new ProcessMailRefundViewModel();
                // Picks, among the calls recorded so far, the navigation whose first argument is a
                // ProcessRefundParameter.
                mail.Prepare((ProcessRefundParameter)NavigationRecorder.Calls.Single(call => call.Args.FirstOrDefault() is ProcessRefundParameter).Args[0]);
                await mail.ProcessRefundCommand.ExecuteAsync();
                // ViewAppeared after the claim lets the dashboard check refunds again; the
                // notification must then be gone.
                dashboard.ViewAppeared();

                Assert.Equal(typeof(RefundMethodsViewModel), NavigationRecorder.Calls[0].Method.GetGenericArguments()[0]);
                // City, state and zip are combined as "Austin, TX 78701" from the three profile
                // fields.
                Assert.Equal(("1200 Example Avenue", "Austin, TX 78701"), (mail.ContactInfo.Address, mail.ContactInfo.CityStateZip));
                var post = server.Requests.Single(request => request.Path == "/PayOff_ProcessRefundRequest");
                Assert.Contains("\"refundNumber\":\"R7\"", post.Body);
                Assert.Contains("42.5", post.Body);
                Assert.Equal("Close", NavigationRecorder.Calls.Last().Method.Name);
                // The claim also closes the refund methods screen, not just the mail screen.
                Assert.Contains(NavigationRecorder.Calls, call => call.Method.Name == "Close" && call.Args[0] == methods);
                Assert.Null(dashboard.AccountNotificationItem);
                // Clears the static stores so later tests in the collection start without this
                // profile or refund.
                UserStore.UserProfile = null;
                UserStore.RefundResponse = null;
            }
        }

        /// <summary>
        /// The store holds two active refunds; claiming R8 of account 1002 must remove only R8.
        /// </summary>
        [Fact]
        public async Task ClaimingTheRefundOfALoanNotSelectedTakesAwayThatRefundAndKeepsTheSelectedLoans()
        {
            // Every request gets a success answer with isError false.
            using (new LocalApiServer(request => (200, "{\"isError\":false}")))
            {
                RegisterApp();
                var otherLoans = JsonConvert.DeserializeObject<Refund>("{\"accountNumber\":\"1002\",\"refundNumber\":\"R8\",\"isRefundActive\":true}");
                UserStore.UserProfile = JsonConvert.DeserializeObject<UserProfileResponse>(LoanWithAddress);
                UserStore.RefundResponse = new RefundResponse { Refunds = new List<Refund> { ActiveRefund, otherLoans } };
                var mail = new ProcessMailRefundViewModel();
                mail.Prepare(new ProcessRefundParameter(otherLoans));

                await mail.ProcessRefundCommand.ExecuteAsync();

                // Only R7 is left in the stored refund list.
                Assert.Equal(new[] { "R7" }, UserStore.RefundResponse.Refunds.Select(refund => refund.RefundNumber));
                UserStore.UserProfile = null;
                UserStore.RefundResponse = null;
            }
        }

        [Fact]
        public void TheRefundScreensShowTheirTitlesAndCancelOnTheMailScreenAsksFirstThenYesGoesBack()
        {
            using (new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, LoanWithAddress)
                : request.Path == "/PayOff_GetRefundAmount/77" ? (200, "{\"refunds\":[" + JsonConvert.SerializeObject(ActiveRefund) + "]}")
                : (404, "{}")))
            {
                // The scripted touches sign in, open the refund, choose mail, press Cancel,
                // decline, press Cancel again and accept; the output is split into screens at each
                // "\n== " separator.
                var screens = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Refund", "tap Send me a check", "tap Cancel", "tap No", "tap Cancel", "tap Yes").Split("\n== ");

                // For each printing of the mail screen, records whether it shows the cancel alert
                // with No then Yes.
                var asked = screens.Where(s => s.StartsWith("ProcessMailRefundViewController \"Confirm Mailing Address\""))
                    .Select(s => s.Contains("alert \"Are you sure you want to cancel?\": \n  action: No\n  action: Yes"));
                // Four printings: before the first Cancel, with the alert, after No, and with the
                // alert again; Yes then returns to the refund methods screen.
                Assert.Equal(new[] { false, true, false, true }, asked);
                Assert.StartsWith("RefundMethodsViewController \"Refund\"", screens.Last());
                UserStore.UserProfile = null;
                UserStore.RefundResponse = null;
            }
        }

        [Fact]
        public async Task ThePortalIsToldWhereToReturnAndItsSuccessClaimsTheRefundToTheAccountItTookThenClosesAsIssued()
        {
            // The payment methods endpoint returns the portal address; all other paths succeed.
            using (var server = new LocalApiServer(request => request.Path == "/PayOff_GetRefundPaymentMethods"
                ? (200, "{\"fundingPortalURL\":\"http://portal.example/s1\"}")
                : (200, "{\"isError\":false}")))
            {
                RegisterApp();
                UserStore.UserProfile = JsonConvert.DeserializeObject<UserProfileResponse>(LoanWithAddress);
                UserStore.RefundResponse = new RefundResponse { Refunds = new List<Refund> { ActiveRefund } };
                var methods = Mvx.IoCProvider.IoCConstruct<RefundMethodsViewModel>();
                methods.Prepare(ActiveRefund);
                await methods.GoToFundingPortalCommand.ExecuteAsync();
                var portal = Mvx.IoCProvider.IoCConstruct<CustomerRefundsWebViewModel>();
                // Single asserts the portal command made exactly one navigation, whose argument
                // prepares the web view.
                portal.Prepare((RefundWebViewParameter)NavigationRecorder.Calls.Single().Args[0]);

                // Simulates the portal redirecting to the success URL with its session values in
                // the query.
                await portal.HandleRedirectCommand.ExecuteAsync("mvx://customer-refunds/success?ssoSessionKey=K1&ssoSessionStatus=SUCCESS&tokenId=T1&maskedAccountNumber=****0000&accountSubType=Checking");
                var bank = new ProcessBankOrDebitRefundViewModel();
                // Calls[1] is the navigation to the bank or debit screen that the redirect handler
                // made.
                bank.Prepare((ProcessRefundParameter)NavigationRecorder.Calls[1].Args[0]);
                await bank.ProcessRefundCommand.ExecuteAsync();

                var methodsRequest = server.Requests.First(request => request.Path == "/PayOff_GetRefundPaymentMethods").Body;
                // The methods request must tell the portal its success, error and timeout return
                // URLs.
                Assert.Contains("\"successURL\":\"mvx://customer-refunds/success\"", methodsRequest);
                Assert.Contains("\"errorURL\":\"mvx://customer-refunds/error\"", methodsRequest);
                Assert.Contains("\"timeoutURL\":\"mvx://customer-refunds/timeout\"", methodsRequest);
                Assert.Equal("http://portal.example/s1", portal.WebViewUrl);
                Assert.Equal(typeof(ProcessBankOrDebitRefundViewModel), NavigationRecorder.Calls[1].Method.GetGenericArguments()[0]);
                // Calls[2] closes the portal with the Issued status.
                Assert.Equal(new object[] { portal, AciRefundStatus.Issued }, NavigationRecorder.Calls[2].Args);
                Assert.EndsWith("0000", bank.DisplayFundingAccount);
                // The last claim request must carry the session key, token and account subtype
                // taken from the redirect's query.
                var claim = server.Requests.Last(request => request.Path == "/PayOff_ProcessRefundRequest").Body;
                Assert.Contains("\"ssoSessionKey\":\"K1\"", claim);
                Assert.Contains("\"tokenId\":\"T1\"", claim);
                Assert.Contains("\"accountSubType\":\"Checking\"", claim);
                UserStore.UserProfile = null;
                UserStore.RefundResponse = null;
            }
        }
    }
}
