/*
 * Drives the one-time payment flow from start to submit. Each test builds the app's container with
 * JobHost and starts a LocalApiServer whose handler answers by path and method. It opens
 * MakePaymentViewModel on a deserialized account, then fills in the form and submits it. The
 * recorder opens no screens, so ReviewAndSubmit builds the review view model itself from the
 * parameter recorded for it. The tests then check the JSON the server received and the state left
 * on the form. The collection attribute makes xUnit run these tests one after another with the
 * rest of that collection, which matters because the container, the recorder's calls and UserStore
 * are static.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The one-time payment: the form, its review and the submit, through the view models,
    /// the mediators and the API part against a local server.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class OneTimePaymentJobsTests
    {
        /// <summary>
        /// The account every test opens on unless it passes its own: number 1001 with 250 next due,
        /// 40 past due and future dates allowed.
        /// AnAccountWithoutAFutureDatePaysTheEnteredAmountToday flips the last flag by text
        /// replacement, so that key and value must keep this exact spelling.
        /// </summary>
        private const string AccountJson = @"{""accountNumber"":1001,""accountNumberString"":""1001"",""accountStatusCode"":""Due"",""productType"":""NextGen"",
            ""nextDueAmount"":250,""pastDueAmount"":40,""futureDateEligibleFlag"":true}";

        /// <summary>
        /// One wallet, W1, whose debitAccount the first test expects in the POST without any wallet
        /// being tapped. The wallet-list test appends a second entry after trimming the closing
        /// bracket, so this must stay one array ending in ']'.
        /// </summary>
        private const string WalletsReply = @"[{""walletId"":""W1"",""accountName"":""Everyday checking"",""accountType"":""BA"",""debitAccount"":""000123456789"",""debitRouting"":""111000025""}]";

        /// <summary>
        /// Opens the form on the account as the dashboard does and waits for its wallets.
        /// </summary>
        private static async Task<(MakePaymentViewModel Form, NavigationRecorder Navigation)> OpenForm(LocalApiServer server, string accountJson = AccountJson)
        {
            // RegisterApp installs a new static container and clears the recorder, so no calls or
            // answer carry over from an earlier test.
            var ioc = JobHost.RegisterApp();
            ioc.LazyConstructAndRegisterSingleton<INotificationProvider, NotificationProvider>();
            // The 99999 amount in the validation test lies above this 9000 limit.
            UserStore.UserProfile = new UserProfileResponse { PaymentLimits = new() { new PaymentLimit { PayoffQuoteMaxAllowedAmount = 9000 } } };

            var form = ioc.IoCConstruct<MakePaymentViewModel>();
            // Each call deserializes a fresh Account, so a test's changed JSON, such as the
            // future-date flag, is what the form sees.
            form.Prepare(new MakePaymentParameter(JsonConvert.DeserializeObject<Account>(accountJson)));
            form.SendAnalytics();
            // Polls every 50 ms until ShowPaymentMethodHint turns false, at most 100 times (about
            // 5 seconds). After that it returns anyway, so a server that never sends wallets shows
            // up as failed assertions rather than a hang.
            for (var i = 0; i < 100 && form.ShowPaymentMethodHint; i++)
            {
                await Task.Delay(50);
            }
            // The resolved navigation service is the DispatchProxy from RegisterApp, whose runtime
            // type derives from NavigationRecorder. The cast therefore reaches its recorded
            // navigations.
            return (form, (NavigationRecorder)(object)ioc.Resolve<IMvxNavigationService>());
        }

        /// <summary>
        /// Reviews the form, then gives the review an email, accepts the terms and submits.
        /// </summary>
        private static async Task ReviewAndSubmit(MakePaymentViewModel form, NavigationRecorder navigation)
        {
            await form.ReviewPaymentCommand.ExecuteAsync();
            // The recorder navigates nowhere, so the review screen is constructed here and
            // prepared with the parameter of the form's latest navigation to
            // ReviewPaymentViewModel. Last throws if the form never navigated there.
            var review = Mvx.IoCProvider.IoCConstruct<ReviewPaymentViewModel>();
            review.Prepare((ReviewPaymentParameter)navigation.Navigations.Last(n => n.ViewModel == typeof(ReviewPaymentViewModel)).Parameter);
            review.EmailField.Value = "jane@example.com";
            review.OnTermsAndConditionsCheckedCommand.Execute(true);
            // The cast to IMvxAsyncCommand lets the await cover the whole submit, so the server's
            // request log is complete when the test reads it.
            await ((IMvxAsyncCommand)review.CompletePaymentCommand).ExecuteAsync();
        }

        [Fact]
        public async Task TheEnteredAmountIsPostedWithTheWalletAndDateAndItsConfirmationReachesTheForm()
        {
            // The first matching rule answers: account details, wallets, the payment POST with the
            // JSON string "P-77" as its reply, and an empty object for anything else.
            using (var server = new LocalApiServer(request =>
                request.Path.StartsWith("/APIDetailURL/1001") ? (200, AccountJson)
                : request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, WalletsReply)
                : request.Method == "POST" && request.Path == "/PaymentsApi" ? (200, @"""P-77""")
                : (200, "{}")))
            {
                var (form, navigation) = await OpenForm(server);
                // Three days from today as a plain date; the posted scheduledPaymentDate is
                // compared by its Date part only.
                var date = DateTimeOffset.Now.Date.AddDays(3);
                form.EnteredTotalAmountDue.Value = 100m;
                form.SelectedPaymentDate.Value = date;

                await ReviewAndSubmit(form, navigation);

                // Single throws unless exactly one payment POST was made, so a double submit fails
                // here too.
                var payment = JObject.Parse(server.Requests.Single(r => r.Method == "POST" && r.Path == "/PaymentsApi").Body);
                Assert.Equal(100m, (decimal)payment["paymentInfo"]["paymentAmount"]);
                Assert.Equal(date, ((DateTimeOffset)payment["paymentInfo"]["scheduledPaymentDate"]).Date);
                Assert.Equal("000123456789", (string)payment["debitInfo"]["debitAccount"]);
                // The account number comes from the opened account and the email from the review
                // step.
                Assert.Equal(("1001", "jane@example.com"), ((string)payment["customerInfo"]["accountNumber"], (string)payment["emailAddress"]));
                // The confirmation the server returned reaches the original form, not only the
                // review screen.
                Assert.True(form.HasSuccessfulPayment);
                Assert.Equal("P-77", form.AccountPaymentDetails.ConfirmationNumber);
            }
        }

        [Fact]
        public async Task AnAccountWithoutAFutureDatePaysTheEnteredAmountToday()
        {
            // Only the future-date flag changes, and the replace relies on AccountJson spelling it
            // exactly this way.
            var account = AccountJson.Replace(@"""futureDateEligibleFlag"":true", @"""futureDateEligibleFlag"":false");
            using (var server = new LocalApiServer(request =>
                request.Path.StartsWith("/APIDetailURL/1001") ? (200, account)
                : request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, WalletsReply)
                : request.Method == "POST" && request.Path == "/PaymentsApi" ? (200, @"""P-79""")
                : (200, "{}")))
            {
                var (form, navigation) = await OpenForm(server, account);
                form.EnteredTotalAmountDue.Value = 100m;
                // The date picker is asked for, but no date is set; the posted date must still be
                // today.
                form.ShowDatePickerCommand.Execute(null);

                await ReviewAndSubmit(form, navigation);

                var payment = JObject.Parse(server.Requests.Single(r => r.Method == "POST" && r.Path == "/PaymentsApi").Body);
                Assert.Equal(100m, (decimal)payment["paymentInfo"]["paymentAmount"]);
                Assert.Equal(DateTimeOffset.Now.Date, ((DateTimeOffset)payment["paymentInfo"]["scheduledPaymentDate"]).Date);
            }
        }

        [Fact]
        public async Task TheWalletTappedInTheListIsTheOnePaidFrom()
        {
            // Dropping the final ']' and appending the W2 object with its own ']' gives a
            // two-wallet array.
            var wallets = WalletsReply.TrimEnd(']') + @",{""walletId"":""W2"",""accountName"":""Rainy day savings"",""accountType"":""Debit"",""debitAccount"":""987654321"",""debitRouting"":""011000015""}]";
            using (var server = new LocalApiServer(request =>
                request.Path.StartsWith("/APIDetailURL/1001") ? (200, AccountJson)
                : request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, wallets)
                : request.Method == "POST" && request.Path == "/PaymentsApi" ? (200, @"""P-78""")
                : (200, "{}")))
            {
                var (form, navigation) = await OpenForm(server);
                await form.GoToPaymentMethodCommand.ExecuteAsync();
                var list = Mvx.IoCProvider.IoCConstruct<PaymentMethodsViewModel>();
                // The payment-method list was the only navigation so far, so Single gives its
                // parameter.
                list.Prepare((PaymentMethodsParameter)navigation.Navigations.Single().Parameter);
                // Wallets are flattened across the list's groups, and a group without wallets
                // counts as empty.
                var savings = list.GroupedPaymentMethods.SelectMany(group => group.Wallets ?? new()).Single(wallet => wallet.WalletId == "W2");

                // The row's tap closes the list with the wallet, which the form then pays from.
                await savings.WalletEditActionHandler.OnWalletPress(savings);
                // Close is recorded with the chosen wallet as its second argument. Making that
                // wallet the recorder's Answer means the form's next open-for-result of the list
                // returns it.
                NavigationRecorder.Answer = NavigationRecorder.Calls.Last(call => call.Method.Name == "Close").Args[1];
                await form.GoToPaymentMethodCommand.ExecuteAsync();
                form.EnteredTotalAmountDue.Value = 125.75m;
                await ReviewAndSubmit(form, navigation);

                var payment = JObject.Parse(server.Requests.Single(r => r.Method == "POST" && r.Path == "/PaymentsApi").Body);
                // Both debit fields come from W2, not from the first wallet, W1.
                Assert.Equal(("987654321", "011000015"), ((string)payment["debitInfo"]["debitAccount"], (string)payment["debitInfo"]["debitRouting"]));
                Assert.Equal(125.75m, (decimal)payment["paymentInfo"]["paymentAmount"]);
            }
        }

        [Fact]
        public async Task AnEmptyOrOverTheLimitAmountOrAPastDateShowsTheCodesMessageAndSendsNothing()
        {
            using (var server = new LocalApiServer(request =>
                request.Path.StartsWith("/APIDetailURL/1001") ? (200, AccountJson)
                : request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, WalletsReply)
                : (200, "{}")))
            {
                var (form, navigation) = await OpenForm(server);

                // A missing amount stops at the empty-field message on the amount field.
                form.EnteredTotalAmountDue.Value = null;
                await form.ReviewPaymentCommand.ExecuteAsync();
                Assert.Equal(StringResources.Cf_inline_payment_amount_field_empty_failed, form.EnteredTotalAmountDue.FirstErrorMessage);

                // 99999 lies above the 9000 payment limit set in OpenForm and gets the limit
                // message instead.
                form.EnteredTotalAmountDue.Value = 99999m;
                await form.ReviewPaymentCommand.ExecuteAsync();
                Assert.Equal(StringResources.Cf_inline_payment_amount_limit_error_failed, form.EnteredTotalAmountDue.FirstErrorMessage);

                form.EnteredTotalAmountDue.Value = 100m;
                // With a valid amount, a date two days back is reported through a dialog rather
                // than on a field. UserDialogs.Instance here is a UserDialogsImpl that keeps its
                // last alert.
                form.SelectedPaymentDate.Value = DateTimeOffset.Now.AddDays(-2);
                await form.ReviewPaymentCommand.ExecuteAsync();
                Assert.Equal(StringResources.cf_date_error_message_1, ((UserDialogsImpl)UserDialogs.Instance).LastAlert.Message);

                // None of the three attempts opened the review or sent a payment.
                Assert.Empty(navigation.Navigations);
                Assert.DoesNotContain(server.Requests, r => r.Path == "/PaymentsApi");
            }
        }

        [Fact]
        public async Task AFullPaymentWithAnAutoPayOnFileOpensTheOverrideInsteadOfTheReview()
        {
            using (var server = new LocalApiServer(request =>
                request.Path.StartsWith("/APIDetailURL/1001") ? (200, AccountJson)
                : request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, WalletsReply)
                : request.Path.StartsWith("/RecurringPaymentsApi") ? (200, @"{""scheduleId"":""RS1"",""amountBase"":250,""debitAccount"":""000123456789""}")
                : (200, "{}")))
            {
                var (form, navigation) = await OpenForm(server);

                // No amount is entered, and the review command navigates to the override screen in
                // place of the review.
                await form.ReviewPaymentCommand.ExecuteAsync();

                var (viewModel, parameter) = navigation.Navigations.Single();
                Assert.Equal(typeof(AutoPayRecurringPaymentOverrideViewModel), viewModel);
                var overrideParameter = (RecurringPaymentOverrideParameter)parameter;
                Assert.Equal("RS1", overrideParameter.RecurringPayment.ScheduleId);
                // 250 equals both the account's nextDueAmount and the schedule's amountBase.
                Assert.Equal(250m, overrideParameter.NewPayment.AmountBase);
                Assert.DoesNotContain(server.Requests, r => r.Path == "/PaymentsApi");
            }
        }
    }
}
