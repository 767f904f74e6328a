/*
 * Opens AutoPayViewModel against a fresh MvvmCross IoC container of fakes and a fixed clock, then
 * checks its start-date picker bounds, the required date and amount, the charge-off case, and
 * terms and email validation. Every test goes through OpenFor, which replaces the global IoC
 * provider. The account is handed both to the mediator fake and to the view model's Prepare
 * parameter. All dates come from one fixed day, so the results do not depend on when the tests
 * run.
 */
using System;
using System.Reflection;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using Xunit;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Core
{
    /// <summary>
    /// The AutoPay screen's start-date, amount and terms rules, through the view model's own fields.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class AutoPayRulesTests
    {
        /// <summary>
        /// The single fixed day that every expected date and the fake clock derive from.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2026, 3, 10);

        /// <summary>
        /// The account mediator as far as the screen asks it: the account it was opened for.
        /// </summary>
        public class AccountMediatorFake : PlatformFake
        {
            /// <summary>
            /// DispatchProxy builds the fake instance itself, so OpenFor passes the account through
            /// this static field just before creating the proxy.
            /// </summary>
            internal static Account Account;

            /// <summary>
            /// Only GetAccount is answered here, and every other call goes to PlatformFake's
            /// handling.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.Name == nameof(IAccountMediator.GetAccount) ? Account : base.Invoke(method, args);
        }

        /// <summary>
        /// The clock is fixed at 15:00 on Today, with Tomorrow one day later.
        /// </summary>
        private sealed class FixedTime : ITimeService
        {
            public DateTime Now => Today.AddHours(15);
            public DateTime Today => AutoPayRulesTests.Today;
            public DateTime Tomorrow => Today.AddDays(1);
            /// <summary>
            /// Now has Kind Unspecified, so the implicit conversion to DateTimeOffset gives it the
            /// local offset.
            /// </summary>
            public DateTimeOffset GALROTECDateTimeNow => Now;
        }

        private static AutoPayViewModel OpenFor(Account account)
        {
            // A new container is built for each view model and installed as the global provider,
            // so registrations from one test do not carry into the next.
            var ioc = Mvx.IoCProvider = new MvxIoCContainer();
            ioc.RegisterSingleton<IMvxLogProvider>(new MvxLogProvider());
            ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
            ioc.RegisterSingleton(PlatformFake.Of<IMvxNavigationService>());
            ioc.RegisterSingleton(PlatformFake.Of<IWelraRaMessagingService>());
            ioc.RegisterSingleton(PlatformFake.Of<IAnalyticsService>());
            ioc.RegisterSingleton(PlatformFake.Of<IHapticEngine>());
            ioc.RegisterSingleton(PlatformFake.Of<IUserFeedbackService>());
            AccountMediatorFake.Account = account;
            // Picks the DispatchProxy.Create overload with two type parameters and no arguments,
            // closes it over IAccountMediator and AccountMediatorFake, and invokes it statically.
            var accountMediator = (IAccountMediator)typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create), 2, Type.EmptyTypes)
                .MakeGenericMethod(typeof(IAccountMediator), typeof(AccountMediatorFake)).Invoke(null, null);
            var viewModel = new AutoPayViewModel(new FixedTime(), accountMediator, PlatformFake.Of<IPaymentsMediator>());
            // Prepare must run before any checks, since it is what hands the account to the view
            // model.
            viewModel.Prepare(new AutoPayParameter(account));
            return viewModel;
        }

        [Fact]
        public void ANewPlanNeedsAStartDateUpToTheDueDateAndAnAmount()
        {
            // The due date is 14 days after Today.
            var dueDate = new DateTimeOffset(Today.AddDays(14));
            var autoPay = OpenFor(new Account { AccountNumber = 1001, NextPaymentDate = dueDate, NextPaymentAmount = 512.34m });

            // With nothing entered, both the start date and the amount fail validation.
            Assert.False(autoPay.PlanStartDate.Validate());
            Assert.False(autoPay.EnteredTotalAmountDue.Validate());
            // The picker runs from tomorrow up to the due date, here Today+1 to Today+14.
            Assert.Equal((Today.AddDays(1), dueDate.Date), (autoPay.PlanStartMinDatePickerDate.Date, autoPay.PlanStartMaxDatePickerDate.Date));

            autoPay.PlanStartDate.Value = dueDate;
            autoPay.EnteredTotalAmountDue.Value = 512.34m;

            Assert.True(autoPay.PlanStartDate.Validate());
            Assert.True(autoPay.EnteredTotalAmountDue.Validate());
            // The monthly payment text shows the account's next payment amount as two decimals
            // without a currency sign.
            Assert.Equal("512.34", autoPay.MonthlyPaymentText);
        }

        [Fact]
        public void APastDueDateLeavesOnlyTomorrowToStart()
        {
            // The due date is three days before Today. The maximum is raised to the minimum, so
            // tomorrow is the only pickable day.
            var autoPay = OpenFor(new Account { AccountNumber = 1001, NextPaymentDate = new DateTimeOffset(Today.AddDays(-3)) });

            Assert.Equal(Today.AddDays(1), autoPay.PlanStartMinDatePickerDate.Date);
            Assert.Equal(Today.AddDays(1), autoPay.PlanStartMaxDatePickerDate.Date);
        }

        [Fact]
        public void AChargedOffAccountAsksForNoDateOrAmountAndShowsNoMonthlyPayment()
        {
            // With ChargeOff set, the same due date and amount as the first test no longer make
            // the date and amount required, and MonthlyPayment is expected to be 0.
            var autoPay = OpenFor(new Account { AccountNumber = 1001, ChargeOff = true, NextPaymentDate = new DateTimeOffset(Today.AddDays(14)), NextPaymentAmount = 512.34m });

            Assert.True(autoPay.PlanStartDate.Validate());
            Assert.True(autoPay.EnteredTotalAmountDue.Validate());
            Assert.Equal(0m, autoPay.MonthlyPayment);
        }

        [Fact]
        public void TheTermsMustBeTickedAndAnEmailIsOptionalButMustBeValid()
        {
            var autoPay = OpenFor(new Account { AccountNumber = 1001, NextPaymentDate = new DateTimeOffset(Today.AddDays(14)) });

            // An unticked terms box fails, and running the command with true makes it valid.
            Assert.False(autoPay.TermsAndConditionsField.Validate());
            autoPay.OnTermsAndConditionsCheckedCommand.Execute(true);
            Assert.True(autoPay.TermsAndConditionsField.IsValid);

            // An empty email is valid. The test expects IsValid to turn false on assignment alone,
            // so the field rechecks when its value changes.
            Assert.True(autoPay.EmailField.Validate());
            autoPay.EmailField.Value = "jane@";
            Assert.False(autoPay.EmailField.IsValid);
        }
    }
}
