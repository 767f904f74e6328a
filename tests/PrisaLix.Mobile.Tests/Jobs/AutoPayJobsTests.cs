/*
 * Exercises AutoPay set-up, editing, cancelling and the payment schedule list against a
 * LocalApiServer, whose lambda maps each request to a status code and body and which keeps every
 * request in server.Requests. Most tests build view models in the container from
 * JobHost.RegisterApp. JobHost.NavigationRecorder captures each navigation call and supplies the
 * answer a navigation returns. Other tests run the whole app with AppStartTests.RunApp, using
 * scripted taps and typing, and read its screen dumps. Several commands send requests without
 * being awaited, so the tests poll the recorded requests or navigation calls in 50 ms steps, at
 * most 100 times. Where a reply still has to be applied, they wait a further 200 ms.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using PrisaLix.Mobile.Tests.iOS;
using Xunit;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// AutoPay set-up and the payment schedule screen through their mediators and
    /// the API part, against a local server.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class AutoPayJobsTests
    {
        /// <summary>
        /// The profile lists account 1002 first with status Closed, then the Open account 1001.
        /// Account 1001 has monthly allow code "M", a next payment of 512.34 and 30 of 60 payments
        /// remaining. Tests that expect account 1001 depend on 1002 being closed or removed.
        /// </summary>
        private const string ProfileReply = @"{""firstName"":""Jane"",""accounts"":[
            {""accountNumber"":1002,""accountNumberString"":""1002"",""accountStatusCode"":""Closed"",""productType"":""NextGen"",""viewedFlag"":true},
            {""accountNumber"":1001,""accountNumberString"":""1001"",""accountStatusCode"":""Open"",""productType"":""NextGen"",""recurringFrequencyAllowCode"":""M"",""nextPaymentAmount"":512.34,""nextPaymentDate"":""2030-01-15"",""remainingPayments"":30,""origTermMnthlyQty"":60}]}";

        /// <summary>
        /// Adds a faked ITimeService on top of the shared job container and returns it.
        /// </summary>
        private static IMvxIoCProvider RegisterApp()
        {
            var ioc = JobHost.RegisterApp();
            ioc.RegisterSingleton(PlatformFake.Of<ITimeService>());
            return ioc;
        }

        /// <summary>
        /// ViewAppearing starts loading the schedule. The loop waits until the first
        /// RecurringPaymentsApi request reaches the server, for at most 100 × 50 ms = 5 s. The
        /// extra 200 ms lets the reply be applied to the view model before the asserts read it. If
        /// no request ever arrives, the loop just ends and the asserts decide.
        /// </summary>
        private static async Task<AutopayScheduleListViewModel> OpenSchedule(LocalApiServer server)
        {
            var viewModel = RegisterApp().IoCConstruct<AutopayScheduleListViewModel>();
            viewModel.ViewAppearing();
            for (var i = 0; i < 100 && server.Requests.All(r => !r.Path.StartsWith("/RecurringPaymentsApi")); i++)
            {
                await Task.Delay(50);
            }
            await Task.Delay(200);
            return viewModel;
        }

        [Fact]
        public async Task ANewPlanOpensForTheSignedInAccountAndTakesTheChosenFrequency()
        {
            // Every request, whatever its path, gets the profile reply.
            using (var server = new LocalApiServer(request => (200, ProfileReply)))
            {
                var ioc = RegisterApp();
                // The profile must be loaded before GetAccount can find account 1001.
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var autoPay = ioc.IoCConstruct<AutoPayViewModel>();
                autoPay.Prepare(new AutoPayParameter(Mvx.IoCProvider.Resolve<IAccountMediator>().GetAccount(1001)));

                Assert.True(autoPay.IsNewAutoPay);
                // The monthly payment text comes from nextPaymentAmount 512.34, and a new plan's
                // button reads Continue.
                Assert.Equal((1001L, "512.34", TextConstants.ButtonText_Continue), (autoPay.AccountNumber, autoPay.MonthlyPaymentText, autoPay.UpdateButtonTitle));

                // Setting the answer first makes the frequency screen's navigation return Weekly
                // to the command.
                JobHost.NavigationRecorder.Answer = PaymentFrequencyType.Weekly;
                await ((IMvxAsyncCommand)autoPay.GoToPaymentFrequencyCommand).ExecuteAsync();

                Assert.Equal("Weekly", autoPay.ScheduledPaymentFrequencyText);
            }
        }

        [Fact]
        public async Task ANewPlanNeedsItsAmountThenItsReviewSendsItWithTheChosenWalletAndConfirmsItUnlessRefused()
        {
            // Routes the profile and two wallets, W1 and W2. A POST whose body carries debitAmount
            // 6000 gets a 400 with a model-state message, and anything else gets an empty object.
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, @"[{""walletId"":""W1"",""debitAccount"":""111122223333""},{""walletId"":""W2"",""debitAccount"":""444455556666""}]")
                : request.Path == "/RecurringPaymentsApi" && request.Body.Contains(@"""debitAmount"":6000") ? (400, @"{""message"":""The request is invalid."",""modelState"":{""debitAmount"":[""The AutoPay amount must be at most 5000.""]}}")
                : (200, "{}")))
            {
                var ioc = RegisterApp();
                // The notification provider and culture resources are registered because this test
                // reads the server's refusal from NotificationItems.
                ioc.LazyConstructAndRegisterSingleton<PrisaLix.Mobile.Core.Interfaces.INotificationProvider, PrisaLix.Mobile.Core.Services.NotificationProvider>();
                ioc.RegisterSingleton(PlatformFake.Of<PrisaLix.Mobile.Core.Interfaces.ICultureResourceProvider>());
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var autoPay = ioc.IoCConstruct<AutoPayViewModel>();
                autoPay.Prepare(new AutoPayParameter(Mvx.IoCProvider.Resolve<IAccountMediator>().GetAccount(1001)));
                await autoPay.Initialize();

                // Saving with no amount entered navigates nowhere and sets the amount field's
                // error message.
                await ((IMvxAsyncCommand)autoPay.SaveEditChangesCommand).ExecuteAsync();
                Assert.Empty(JobHost.NavigationRecorder.Calls);
                Assert.Equal(AppResources.Validations_EnterValidPaymentAmount, autoPay.EnteredTotalAmountDue.FirstErrorMessage);

                // With an amount and a start date three days ahead, the same save now navigates.
                autoPay.EnteredTotalAmountDue.Value = 600m;
                autoPay.PlanStartDate.Value = DateTime.Today.AddDays(3);
                await ((IMvxAsyncCommand)autoPay.SaveEditChangesCommand).ExecuteAsync();

                // Exactly one navigation was made, to the review screen. Its parameter carries
                // wallet W2, amount 600 and the Monthly frequency, which was never changed on this
                // screen.
                var (method, args) = JobHost.NavigationRecorder.Calls.Single();
                Assert.Equal(typeof(AutoPayReviewViewModel), method.GetGenericArguments()[0]);
                var plan = (ConfirmationAutoPaymentParameter)args[0];
                Assert.Equal(("W2", 600m, "Monthly"), (plan.PaymentMethod.WalletId, plan.PaymentAmount.Value, plan.PaymentFrequency));
                // The review is prepared with the same parameter object, so a later change to plan
                // is seen by the review's next send.
                var review = ioc.IoCConstruct<AutoPayReviewViewModel>();
                review.Prepare(plan);
                // Scheduling without an email or accepted terms sets both field errors. Later
                // asserts show no request goes to the recurring payments path.
                review.ScheduleCommand.Execute();
                Assert.Equal((ValidationResources.Email_Error_Required, AppResources.Onboarding_IAgreeWithTermAndConditionError), (review.Email.FirstErrorMessage, review.TermsAndConditionsField.FirstErrorMessage));

                review.Email.Value = "jane@example.com";
                review.OnTermsAndConditionsCheckedCommand.Execute(true);
                review.ScheduleCommand.Execute();
                // Execute is not awaited, so the test polls until the confirmation navigation is
                // recorded as the second call.
                for (var i = 0; i < 100 && JobHost.NavigationRecorder.Calls.Count < 2; i++)
                {
                    await Task.Delay(50);
                }
                Assert.Equal(typeof(AutoPayConfirmationViewModel), JobHost.NavigationRecorder.Calls.Last().Method.GetGenericArguments()[0]);
                // The POST body carries 600, debit source 444455556666 (the debitAccount of W2)
                // and the frequency in lower case.
                var sent = server.Requests.Single(r => r.Method == "POST" && r.Path == "/RecurringPaymentsApi").Body;
                Assert.Contains(@"""debitAmount"":600", sent);
                Assert.Contains(@"""debitSource"":""444455556666""", sent);
                Assert.Contains(@"""recurringScheduleFrequency"":""monthly""", sent);

                // A plan the server refuses keeps the review open and tells why.
                plan.PaymentAmount = 6000m;
                // Because plan is shared, the review now sends 6000, which the server routing
                // refuses with a 400.
                review.ScheduleCommand.Execute();
                // The wait runs until a second recurring-payment request arrives, then 200 ms more
                // for the refusal to reach the view model.
                for (var i = 0; i < 100 && server.Requests.Count(r => r.Path == "/RecurringPaymentsApi") < 2; i++)
                {
                    await Task.Delay(50);
                }
                await Task.Delay(200);
                // No third navigation happened, and the model-state message shows in the review's
                // only notification.
                Assert.Equal(2, JobHost.NavigationRecorder.Calls.Count);
                Assert.Contains("at most 5000", review.NotificationItems.Single().StaticSubText);
            }
        }

        [Fact]
        public void TheAmountScreenOffersTheMonthlyPaymentInItsOwnRowWhichTheNewPlanTakes()
        {
            // The profile reply is cut with Substring and IndexOf to drop the 1002 object, leaving
            // the accounts array with account 1001 only. Recurring payments answer "null", so no
            // plan exists.
            using (new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply.Substring(0, ProfileReply.IndexOf("{\"accountNumber\":1002")) + ProfileReply.Substring(ProfileReply.IndexOf("{\"accountNumber\":1001")))
                : request.Path.StartsWith("/RecurringPaymentsApi") ? (200, "null")
                : (200, "{}")))
            {
                // Each screen dump begins with "\n== " followed by its controller name, so
                // splitting gives one string per screen shown.
                var screens = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Payments", "tap Auto Pay Set Up", "tap Amount", "tap $512.34", "tap Confirm").Split("\n== ");

                var amounts = screens.First(s => s.StartsWith("AmountToPayViewController"));
                // The second line of the amount screen lists its tappable rows, with $512.34
                // offered in its own row ahead of Other Amount.
                Assert.StartsWith("tappable: Select a payment amount | $512.34 | Other Amount | 512.34 |", amounts.Split('\n')[1]);
                // After Confirm, the last screen shows 512.34 as the plan's amount.
                Assert.Contains("Amount | 512.34 | Payment Method", screens.Last());
            }
        }

        [Fact]
        public void AnOpenedPlanShowsTheDateItWasMadeApartFromItsStartDate()
        {
            // The plan reply has a create date different from its start date, so the two can be
            // told apart on screen.
            using (new LocalApiServer(request =>
                request.Path == "/Login" ? (200, "{\"oktaData\":{\"status\":\"Success\",\"authorizeToken\":{\"accessToken\":\"a\",\"expiresIn\":3600}},\"myAccountData\":{\"claimsToken\":\"c\"}}")
                : request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : request.Path.StartsWith("/RecurringPaymentsApi") ? (200, @"{""scheduleId"":""RS1"",""amountBase"":389.90,""frequency"":""MONTHLY"",""createDate"":""2025-11-12"",""startDate"":""2025-12-08""}")
                : (200, "{}")))
            {
                var screens = AppStartTests.RunApp("tap Skip to login", "type Email ID jane@example.com", "type Password Passw0rd!", "tap Login", "tap OK",
                    "tap Payments", "tap Manage AutoPay").Split("\n== ");

                // Both dates are shown in MM/dd/yyyy form, each under its own label.
                Assert.Contains("Create Date | 11/12/2025 | Start Date | 12/08/2025", screens.Last());
            }
        }

        [Fact]
        public async Task AnOpenedPlanShowsItsValuesIsSavedWithItsNewAmountFromItsStartDateUnlessRefusedAndCancelledOnlyOnceConfirmed()
        {
            // The wallet path is checked before the GET branch, so the wallet request is not
            // answered with the plan. Every other GET returns plan RS1 for 389.90 from debit
            // account 987650001. Any other request whose body has 6000 is refused.
            using (var server = new LocalApiServer(request =>
                request.Path.StartsWith("/AccountsWalletsURL/getwallets") ? (200, @"[{""accountName"":""Everyday checking"",""debitAccount"":""987650001"",""isRecurring"":true},{""accountName"":""Savings"",""debitAccount"":""1""}]")
                : request.Method == "GET" ? (200, @"{""scheduleId"":""RS1"",""amountBase"":389.90,""debitAccount"":""987650001"",""frequency"":""MONTHLY"",""startDate"":""2030-01-22"",""emailAddress"":""jane@example.com""}")
                : request.Body.Contains(@"""debitAmount"":6000") ? (400, @"{""message"":""The request is invalid."",""modelState"":{""debitAmount"":[""The AutoPay amount must be at most 5000.""]}}")
                : (200, "{}")))
            {
                var ioc = RegisterApp();
                ioc.RegisterSingleton(PlatformFake.Of<PrisaLix.Mobile.Core.Utils.ICurrentViewModelPresenter>());
                ioc.LazyConstructAndRegisterSingleton<PrisaLix.Mobile.Core.Interfaces.INotificationProvider, PrisaLix.Mobile.Core.Services.NotificationProvider>();
                ioc.RegisterSingleton(PlatformFake.Of<PrisaLix.Mobile.Core.Interfaces.ICultureResourceProvider>());
                // A Hybrid account 1007 is selected on the tab. Setting up AutoPay fetches its
                // plan and navigates once to the AutoPay screen.
                var tab = ioc.IoCConstruct<PaymentTypeTabViewModel>();
                tab.SelectedDropdownItem = new PrisaLix.Mobile.Core.Models.DropdownItem<Account>(new Account { AccountNumber = 1007, AccountNumberString = "1007", ProductType = ProductType.Hybrid });
                await tab.SetupAutoPayCommand.ExecuteAsync();
                var opened = (AutoPayParameter)JobHost.NavigationRecorder.Calls.Single().Args[0];
                // The recorded parameter marks an existing plan and carries scheduleId RS1 from
                // the GET reply.
                Assert.Equal((false, "RS1"), (opened.IsNewAutoPay, opened.PlanId));

                var autoPay = ioc.IoCConstruct<AutoPayViewModel>();
                autoPay.Prepare(opened);
                await autoPay.Initialize();
                // The amount and email come from the plan. The method name is that of the first
                // wallet, whose debit account equals the plan's and which is flagged recurring.
                Assert.Equal((389.90m, "Everyday checking", "jane@example.com"), (autoPay.EnteredTotalAmountDue.Value, autoPay.SelectedPaymentMethodName, autoPay.EmailField.Value));
                // A refused edit keeps the screen open and tells why.
                autoPay.EnteredTotalAmountDue.Value = 6000m;
                // A save of 6000 is refused, so the navigation count stays at one and the server's
                // message is shown.
                await ((IMvxAsyncCommand)autoPay.SaveEditChangesCommand).ExecuteAsync();
                Assert.Single(JobHost.NavigationRecorder.Calls);
                Assert.Contains("at most 5000", autoPay.NotificationItems.Single().StaticSubText);
                autoPay.EnteredTotalAmountDue.Value = 400m;
                await ((IMvxAsyncCommand)autoPay.SaveEditChangesCommand).ExecuteAsync();
                // The last POST keeps the plan's debit account and start date and carries the new
                // amount 400.
                var saved = server.Requests.Last(r => r.Method == "POST").Body;
                Assert.Contains(@"""initialDebitAccount"":""987650001""", saved);
                Assert.Contains(@"""debitAmount"":400", saved);
                Assert.Contains(@"""recurringScheduleStartDate"":""2030-01-22", saved);

                PrisaLix.Mobile.Core.Models.CancelConfirmAlertQuestion question = null;
                // GoBack raises this interaction, and the handler keeps the question so the test
                // can answer it.
                autoPay.ConfirmDeleteRecurringInteraction.Requested += (sender, e) => question = e.Value;
                autoPay.GoBackCommand.Execute(null);
                // Answering CANCEL sends no PATCH.
                question.Complete(PrisaLix.Mobile.Core.Models.DialogOptionResult.CANCEL);
                Assert.DoesNotContain(server.Requests, r => r.Method == "PATCH");
                // Only YES sends the PATCH, which is not awaited, so the test polls for it.
                question.Complete(PrisaLix.Mobile.Core.Models.DialogOptionResult.YES);
                for (var i = 0; i < 100 && server.Requests.All(r => r.Method != "PATCH"); i++)
                {
                    await Task.Delay(50);
                }

                // The cancel request names the account, its product type and the plan id in its
                // query.
                Assert.Equal("/RecurringPaymentsApi?accountNumber=1007&productType=Hybrid&recurringScheduleId=RS1", server.Requests.Single(r => r.Method == "PATCH").Path);
            }
        }

        [Fact]
        public void AnExistingPlanOpensForEditingWithItsOwnAmountAndMethodAndOnlyTomorrowToStart()
        {
            // No server is started here, so the asserts read only what Prepare derives from the
            // account.
            RegisterApp();
            var plan = new RecurringPayment { AmountBase = 389.90m, Frequency = "MONTHLY", DebitAccount = "987650001" };
            var autoPay = Mvx.IoCProvider.IoCConstruct<AutoPayViewModel>();
            // An account that already carries RecurringPaymentInfo opens the screen in editing
            // mode.
            autoPay.Prepare(new AutoPayParameter(new Account { AccountNumber = 1007, RecurringPaymentInfo = plan }));

            Assert.True(autoPay.IsEditing);
            Assert.Equal(("389.90", "Monthly"), (autoPay.MonthlyPaymentText, autoPay.ScheduledPaymentFrequencyText));
            // Editing allows a single start date: min and max of the picker are both tomorrow.
            Assert.Equal(autoPay.Today.AddDays(1), autoPay.PlanStartMinDatePickerDate.Date);
            Assert.Equal(autoPay.PlanStartMinDatePickerDate, autoPay.PlanStartMaxDatePickerDate);
        }

        [Fact]
        public async Task TheFrequencyChosenBeforeIsSelectedWhenTheFrequencyScreenOpensAgain()
        {
            using (new LocalApiServer(request => (200, ProfileReply)))
            {
                var ioc = RegisterApp();
                await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
                var autoPay = ioc.IoCConstruct<AutoPayViewModel>();
                autoPay.Prepare(new AutoPayParameter(Mvx.IoCProvider.Resolve<IAccountMediator>().GetAccount(1001)));
                JobHost.NavigationRecorder.Answer = PaymentFrequencyType.Weekly;

                // The first run returns Weekly through the recorder's answer. The second run's
                // navigation parameter then carries Weekly as the current choice.
                await ((IMvxAsyncCommand)autoPay.GoToPaymentFrequencyCommand).ExecuteAsync();
                await ((IMvxAsyncCommand)autoPay.GoToPaymentFrequencyCommand).ExecuteAsync();
                // The frequency view model is prepared from the parameter of the last recorded
                // navigation, which is the second run's.
                var frequency = new AutoPayFrequencyViewModel(null);
                frequency.Prepare((PaymentFrequencyParameter)JobHost.NavigationRecorder.Calls.Last().Args[0]);

                Assert.Equal(PaymentFrequencyType.Weekly, frequency.SelectedFrequency);
            }
        }

        [Fact]
        public async Task TheScheduleOfTheFirstOpenAccountIsListedWithItsNextDate()
        {
            // The next payment is nine days out, and the reply lists it plus the date a month
            // later.
            var next = DateTime.Today.AddDays(9);
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : request.Path.StartsWith("/RecurringPaymentsApi") ? (200, $@"{{""scheduleId"":""RS1"",""amountBase"":512.34,""paymentDates"":[""{next:yyyy-MM-dd}"",""{next.AddMonths(1):yyyy-MM-dd}""]}}")
                : (200, "{}")))
            {
                var schedule = await OpenSchedule(server);

                // Only one schedule request was made, for account 1001 with product type NextGen,
                // since 1002 is closed.
                Assert.Equal("/RecurringPaymentsApi?accountNumber=1001&productType=NextGen", server.Requests.Single(r => r.Path.StartsWith("/RecurringPaymentsApi")).Path);
                Assert.Equal(new DateTimeOffset?[] { next, next.AddMonths(1) }, schedule.RecurringPaymentsScheduleCellItems.Select(i => i.PaymentScheduleDate?.Date).Select(d => (DateTimeOffset?)d));
                Assert.True(schedule.ShouldDisplayStatementsTable);
                // The asserted values match (term − remaining) / term: (60 − 30) / 60 = 0.5 here,
                // and (60 − 0) / 60 = 1 in the paid-up test.
                Assert.Equal(0.5f, schedule.PaymentPercentage);
                // The ahead-of-time message is formatted with the next date in MM/dd/yyyy form.
                Assert.Equal(string.Format(AutopayScheduleLists.AheadOfTime, next.ToString("MM/dd/yyyy")), schedule.PaymentMessagingLabel);
            }
        }

        [Fact]
        public async Task APickedLoanShowsItsOwnScheduleAndALoanWithoutAPlanShowsNoneWithoutAnError()
        {
            // Replacing Closed with Open makes 1002 the first open account. Only 1002 has a plan,
            // and every other request gets "null".
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply.Replace(@"""Closed""", @"""Open"""))
                : request.Path.StartsWith("/RecurringPaymentsApi?accountNumber=1002") ? (200, $@"{{""scheduleId"":""RS2"",""amountBase"":99,""paymentDates"":[""{DateTime.Today.AddDays(3):yyyy-MM-dd}""]}}")
                : (200, "null")))
            {
                // The first open account, 1002, is loaded with its single date.
                var schedule = await OpenSchedule(server);
                Assert.Single(schedule.RecurringPaymentsScheduleCellItems);

                // Picking 1001 sends a second schedule request, so the wait counts two of them.
                schedule.SelectedAccountDropdownItem = schedule.AccountDropdownItems.Single(item => item.Data.AccountNumber == 1001);
                for (var i = 0; i < 100 && server.Requests.Count(r => r.Path.StartsWith("/RecurringPaymentsApi")) < 2; i++)
                {
                    await Task.Delay(50);
                }
                await Task.Delay(200);

                Assert.Equal("/RecurringPaymentsApi?accountNumber=1001&productType=NextGen", server.Requests.Last(r => r.Path.StartsWith("/RecurringPaymentsApi")).Path);
                Assert.Equal(1001, schedule.SelectedAccount.AccountNumber);
                // A "null" plan gives an empty list, hides the table and shows the not-available
                // label instead of an error.
                Assert.Empty(schedule.RecurringPaymentsScheduleCellItems);
                Assert.False(schedule.ShouldDisplayStatementsTable);
                Assert.Equal(AutopayScheduleLists.DataNotAvailable, schedule.PaymentMessagingLabel);
            }
        }

        [Fact]
        public async Task APaidUpLoanWithoutAPlanShowsThatItsScheduleIsNotAvailable()
        {
            // With no payments remaining and every other reply "null", only the percentage and
            // label are left to show.
            using (var server = new LocalApiServer(request =>
                request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply.Replace(@"""remainingPayments"":30", @"""remainingPayments"":0"))
                : (200, "null")))
            {
                // The percentage still comes out as 1 and the not-available label is shown.
                var schedule = await OpenSchedule(server);

                Assert.Equal(1f, schedule.PaymentPercentage);
                Assert.Equal(AutopayScheduleLists.DataNotAvailable, schedule.PaymentMessagingLabel);
            }
        }
    }
}
