/*
 * Runs the history, statement and paperless screens against a local server and checks what they
 * send and show. Each test builds the app's container through JobHost and constructs view models
 * itself. A navigation command is checked through the call NavigationRecorder records, and the
 * next view model is then prepared with the recorded parameter, as navigation would do. The server
 * answers are small lambdas, some of which change after a DELETE or paperless request, so a later
 * reload can show the new state. Until polls for work started in the background. The picker test
 * instead drives the whole app by named steps and reads the returned screen text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.IoC;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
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
    /// Payment history and cancelling a payment, transaction history and its PDF,
    /// statements and paperless billing, through the view models, mediators and the API
    /// part, against a local server.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class HistoryAndStatementsTests
    {
        /// <summary>
        /// One loan's fields, spliced into profile replies; the picker test swaps 1001 for 1002 to
        /// make a second loan.
        /// </summary>
        private const string Account = @"""accountNumber"":1001,""accountNumberString"":""1001"",""accountStatusCode"":""Open"",""productType"":""NextGen"",""paperlessEligible"":true";

        /// <summary>
        /// A single 512.34 payment split into 427.31 principal and 85.03 interest, which add up to
        /// the total.
        /// </summary>
        private const string Transactions = @"[{""totalTransAmt"":512.34,""transEffectiveDate"":""2030-01-01"",""transShortDesc"":""Payment - thank you"",
            ""transactionTypeDetail"":[{""amount"":427.31,""transTypeDesc"":""Principal""},{""amount"":85.03,""transTypeDesc"":""Interest""}]}]";

        /// <summary>
        /// Captures the print model instead of writing a file.
        /// </summary>
        private sealed class PrintedPdf : IPdfService<PaymentHistoryPdfPrintModel>
        {
            public PaymentHistoryPdfPrintModel Model;

            /// <summary>
            /// Assigning Model inside FromResult records the model and finishes the task at once.
            /// </summary>
            public Task ConvertHtmlToPdf(PaymentHistoryPdfPrintModel pdfPrintModel) => Task.FromResult(Model = pdfPrintModel);

            public string GetStoragePath() => null;

            public void OpenPdf(string filePath)
            {
            }

            /// <summary>
            /// Always reports no existing file and leaves the path null.
            /// </summary>
            public bool GetOrCreateFilePath(PaymentHistoryPdfPrintModel pdfPrintModel, out string filePath) => (filePath = null) != null;
        }

        /// <summary>
        /// JobHost's container plus a faked time service.
        /// </summary>
        private static IMvxIoCProvider RegisterApp()
        {
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton(PlatformFake.Of<ITimeService>());
            return ioc;
        }

        /// <summary>
        /// Polls every 50 ms, at most 100 times (about 5 s), and returns quietly on timeout, so the
        /// assertion after it reports the failure.
        /// </summary>
        private static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(50);
            }
        }

        [Fact]
        public async Task ThePaymentHistoryListsTheLoansPaymentsAndCancelsOnlyAPendingOne()
        {
            // Once a DELETE is seen, every later payment list leaves out the pending payment 7002.
            var cancelled = false;
            (int, string) Answer(LocalApiServer.Request request)
            {
                // |= keeps the flag true after the first DELETE.
                cancelled |= request.Method == "DELETE";
                return request.Path.Contains("GetUserProfile") ? (200, "{\"accounts\":[{" + Account + "}]}")
                    : (200, "[{\"paymentId\":7001,\"paymentAmount\":512.34,\"paymentDate\":\"2030-01-01\"}"
                        + (cancelled ? "" : ",{\"paymentId\":7002,\"paymentAmount\":300,\"paymentDate\":\"2030-02-01\",\"isPaymentPending\":true}") + "]");
            }

            using (var server = new LocalApiServer(Answer))
            {
                var ioc = RegisterApp();
                var history = ioc.IoCConstruct<PaymentHistoryViewModel>();
                await history.Initialize();
                // The server lists 7001 first, but the screen puts the later-dated 7002 first.
                Assert.Equal(new[] { 7002L, 7001L }, history.PaymentHistoryAndNotesCellCollection.Select(row => row.PaymentId));

                PaymentHistoryDetailViewModel OpenDetail(int row)
                {
                    // Wait() blocks because the local function is not async; the command's
                    // navigation is recorded and its parameter is then read back.
                    history.ShowPaymentDetailCommand.ExecuteAsync(history.PaymentHistoryAndNotesCellCollection[row]).Wait();
                    var detail = ioc.IoCConstruct<PaymentHistoryDetailViewModel>();
                    detail.Prepare((PaymentHistoryAndAccount)NavigationRecorder.Calls.Last().Args[0]);
                    return detail;
                }

                var asked = new List<CancelConfirmAlertQuestion>();
                // Row 1 is 7001, which is not pending, so Delete raises no confirmation.
                var processed = OpenDetail(1);
                processed.ConfirmDeleteInteraction.Requested += (sender, e) => asked.Add(e.Value);
                await processed.DeleteCommand.ExecuteAsync();
                Assert.Empty(asked);

                var pending = OpenDetail(0);
                pending.ConfirmDeleteInteraction.Requested += (sender, e) => asked.Add(e.Value);
                await pending.DeleteCommand.ExecuteAsync();
                // Answering Yes lets the delete go on; the detail screen then closes, which Until
                // waits to see recorded.
                asked.Single().SetAnswer(DialogOptionResult.Yes);
                await Until(() => NavigationRecorder.Calls.Last().Method.Name == "Close");
                // The DELETE names the pending payment in its query string.
                Assert.Contains("paymentId=7002", server.Requests.Single(request => request.Method == "DELETE").Path);

                // The Close call's result becomes the recorder's Answer, so the next navigation
                // for a result returns it to the history as the detail screen's answer. The
                // history then reloads and the server now leaves out 7002.
                NavigationRecorder.Answer = NavigationRecorder.Calls.Last().Args[1];
                await history.ShowPaymentDetailCommand.ExecuteAsync(history.PaymentHistoryAndNotesCellCollection[0]);
                await Until(() => history.PaymentHistoryAndNotesCellCollection.Count == 1);
                Assert.Equal(7001L, history.PaymentHistoryAndNotesCellCollection.Single().PaymentId);
            }
        }

        [Fact]
        public async Task TheTransactionHistoryOpensFromThePaymentsListsItsRowsAndPrintsThem()
        {
            using (var server = new LocalApiServer(request =>
                request.Path.Contains("GetUserProfile") ? (200, "{\"accounts\":[{" + Account + "}]}")
                : request.Path.StartsWith("/TransactionHistoryApi") ? (200, Transactions)
                : (200, "[]")))
            {
                var ioc = RegisterApp();
                var pdf = new PrintedPdf();
                // Registered after RegisterApp so the view model gets this recorder rather than
                // the app's PDF service.
                ioc.RegisterSingleton<IPdfService<PaymentHistoryPdfPrintModel>>(pdf);
                var payments = ioc.IoCConstruct<PaymentHistoryViewModel>();
                await payments.Initialize();
                await payments.ShowTransactionHistoryCommand.ExecuteAsync();

                var transactions = ioc.IoCConstruct<TransactionHistoryViewModel>();
                // Prepared with the parameter the Show command passed to navigation.
                transactions.Prepare((TransactionHistoryParameter)NavigationRecorder.Calls.Last().Args[0]);
                await Until(() => transactions.TransactionHistoryCellCollection != null);
                var row = (TransactionHistoryCellItem)transactions.TransactionHistoryCellCollection.Single();
                // Amount comes from totalTransAmt, not from the parts.
                Assert.Equal(512.34m, row.Amount);

                await transactions.ShowTransactionDetailCommand.ExecuteAsync(row);
                // The detail navigation passes the same transaction object, not a copy.
                Assert.Same(row.TransactionHistory, ((TransactionHistoryAndAccount)NavigationRecorder.Calls.Last().Args[0]).TransactionHistory);

                // Execute does not await the print, so the test polls until a model arrives.
                transactions.PrintPdfCommand.Execute(null);
                await Until(() => pdf.Model != null);
                // The file is named after the account number and opened once made.
                Assert.Equal(("1001.pdf", true), (pdf.Model.FileName, pdf.Model.OpenPdf));
                // Each part's line joins the transaction's short description and the part's type.
                Assert.Contains("Payment - thank you: Principal", pdf.Model.HTMLString);
                Assert.Contains("427.31", pdf.Model.HTMLString);
            }
        }

        [Fact]
        public void TheTransactionHistoryPickerListsTheSecondLoanWithItsOriginalAmountAndPrintsAPdfInTheDataFolder()
        {
            // The login reply is Success, so no code step comes between login and the account
            // screens. Only loan 1002 gets transactions.
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.Contains("GetUserProfile") ? (200, "{\"accounts\":[{" + Account + "},{" + Account.Replace("1001", "1002") + ",\"origContractAmt\":\"21900.00\"}]}")
                : request.Path.StartsWith("/TransactionHistoryApi") && request.Path.Contains("1002") ? (200, Transactions)
                : (200, "[]")))
            {
                // Each step names what is tapped or typed; the assertions search the text RunApp
                // returns.
                var screen = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Payment History", "tap View transaction history", "tap 1001", "tap 1002", "tap Print PDF");

                // The second loan's origContractAmt "21900.00" is shown with a thousands
                // separator.
                Assert.Contains("Beginning Principal Balance | 21,900.00", screen);
                // The row shows the date as month/day/year and the description as "Payment Thank
                // You".
                Assert.Contains("row: 01/01/2030 | Payment Thank You | $512.34", screen);
                var path = new Uri(Regex.Match(screen, "document viewer shows (\\S+)").Groups[1].Value).LocalPath;
                Assert.StartsWith(Environment.GetEnvironmentVariable("PRISALIX_DATA_DIR"), path);
                // The saved file begins with %PDF and contains the principal amount written as a
                // PDF string, ($427.31).
                Assert.Matches("^%PDF(.|\\n)*\\(\\$427.31\\)", File.ReadAllText(path));
            }
        }

        [Fact]
        public async Task TheStatementsOfTheLoanAreListedAndOneIsDownloaded()
        {
            // Declared before the server so the lambda can read server.BaseAddress; it only runs
            // once a request arrives, after the assignment.
            LocalApiServer server = null;
            using (server = new LocalApiServer(request =>
                request.Path.Contains("GetUserProfile") ? (200, "{\"accounts\":[{" + Account + "}]}")
                : request.Path.StartsWith("/AvailableInteractiveStatementsApi") ? (200, "[{\"year\":2030,\"statements\":[{\"statementDate\":\"2030-02-01\",\"index\":\"2\",\"path\":\""
                    + server.BaseAddress + "/statements/1001/2.pdf\"},{\"statementDate\":\"2030-01-01\",\"index\":\"1\"}]}]")
                : (200, "%PDF-1.4")))
            {
                var statements = RegisterApp().IoCConstruct<StatementsViewModel>();
                await statements.Initialize();
                await Until(() => statements.Statements != null);
                // Statements come out in the server's order, by their index strings.
                Assert.Equal(new[] { "2", "1" }, statements.Statements.Select(statement => statement.Identifier));
                // The list request names the loan in its body.
                Assert.Contains("1001", server.Requests.Single(request => request.Path.StartsWith("/AvailableInteractiveStatementsApi")).Body);

                await statements.OpenStatementPdfCommand.ExecuteAsync(statements.Statements[0]);
                // Opening the first statement fetches its path from the server.
                Assert.Contains(server.Requests, request => request.Path == "/statements/1001/2.pdf");
            }
        }

        [Fact]
        public async Task GoPaperlessPostsTheLoanAndTheProfileSwitchShowsItsNewState()
        {
            var enrolled = false;
            (int, string) Answer(LocalApiServer.Request request)
            {
                // The first paperless request flips the profile's eBillEnroll to true for every
                // later profile reply.
                enrolled |= request.Path.StartsWith("/PaperlessSettingsURL");
                return request.Path.Contains("GetUserProfile") ? (200, "{\"emailAddress\":\"jane.doe@example.com\",\"accounts\":[{" + Account + ",\"eBillEnroll\":" + (enrolled ? "true" : "false") + "}]}")
                    : request.Path.StartsWith("/PaperlessSettingsURL") ? (200, "{\"status\":\"Success\",\"results\":[{\"status\":\"Success\",\"accountNumber\":\"1001\"}]}")
                    : request.Path.Contains("factors") ? (200, "[]")
                    : (200, "{}");
            }

            using (var server = new LocalApiServer(Answer))
            {
                var ioc = RegisterApp();
                var mediator = ioc.Resolve<IAccountMediator>();
                // Loads the profile into the mediator before the screen reads its account.
                await mediator.GetProfileAsync(true);
                var profile = ioc.IoCConstruct<ProfileTabViewModel>();
                var raised = new List<string>();
                ((INotifyPropertyChanged)profile).PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
                profile.ViewAppearing();
                await Until(() => profile.SelectedAccount != null);
                await Task.Delay(200);
                // Turned on, the switch is told the stored enrolment until the loan is enrolled.
                profile.PaperlessToggle = true;
                // The tuple checks both the value going back to false and that the last change
                // raised was PaperlessToggle.
                Assert.Equal((false, nameof(ProfileTabViewModel.PaperlessToggle)), (profile.PaperlessToggle, raised.Last()));
                raised.Clear();

                var paperless = ioc.IoCConstruct<PaperlessViewModel>();
                // Prepared with loan 1001 from the profile the mediator loaded.
                paperless.Prepare(mediator.GetAccount(1001));
                await paperless.ConfirmCommand.ExecuteAsync();
                Assert.Contains("1001", server.Requests.Single(request => request.Path.StartsWith("/PaperlessSettingsURL")).Body);

                // Appearing again reloads, and the server now reports the loan as enrolled, so the
                // switch reads true.
                profile.ViewAppearing();
                await Until(() => raised.Contains(nameof(ProfileTabViewModel.PaperlessToggle)));
                Assert.Contains(nameof(ProfileTabViewModel.PaperlessToggle), raised);
                Assert.True(profile.PaperlessToggle);
            }
        }
    }
}
