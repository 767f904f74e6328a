/*
 * Checks the validation rules of the one-time payment screen's amount and date fields. Prepare
 * builds a MakePaymentViewModel from an account read from JSON, over a fresh MvvmCross container
 * of faked platform services, and each test changes field values and calls Validate. Prepare
 * replaces the static Mvx.IoCProvider and UserStore.UserProfile, so state is shared between tests.
 * The "ApiBaseAddress" collection keeps xUnit from running these tests in parallel with the others
 * in that collection.
 */
using System;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using Xunit;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Core
{
    /// <summary>
    /// The amount and date rules of the one-time payment screen, through its own validation.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class OneTimePaymentRulesTests
    {
        /// <summary>
        /// statusCode becomes the account's status code and futureDateEligible its future-date
        /// flag. Every account owes 250 next and 40 past due, and its next payment date is ten days
        /// from now, so the amount bound the tests use is 250 + 40 = 290.
        /// </summary>
        private static MakePaymentViewModel Prepare(string statusCode, bool futureDateEligible)
        {
            // Assigning a new container drops every singleton that an earlier test registered.
            var ioc = Mvx.IoCProvider = new MvxIoCContainer();
            ioc.RegisterSingleton<IMvxLogProvider>(new MvxLogProvider());
            ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
            ioc.RegisterSingleton(PlatformFake.Of<IMvxNavigationService>());
            ioc.RegisterSingleton(PlatformFake.Of<IWelraRaMessagingService>());
            ioc.RegisterSingleton(PlatformFake.Of<IAnalyticsService>());
            ioc.RegisterSingleton(PlatformFake.Of<IHapticEngine>());
            ioc.RegisterSingleton(PlatformFake.Of<IUserFeedbackService>());

            // Customer choice of the amount comes with the profile's payment limits.
            UserStore.UserProfile = new UserProfileResponse { PaymentLimits = new() { new PaymentLimit() } };
            // bool.ToString gives "True" or "False", which are not JSON literals, so the flag is
            // lower-cased. The date is written in round-trip "O" format so it parses back with its
            // offset.
            var account = JsonConvert.DeserializeObject<Account>(
                $"{{\"accountNumber\":1001,\"accountStatusCode\":\"{statusCode}\",\"nextDueAmount\":250,\"pastDueAmount\":40,\"autoCallDays\":20," +
                $"\"futureDateEligibleFlag\":{futureDateEligible.ToString().ToLowerInvariant()},\"nextPaymentDate\":\"{DateTimeOffset.Now.AddDays(10):O}\"}}");
            var viewModel = new MakePaymentViewModel(
                new PaymentsMediator(new MvxLogProvider(), null, null), PlatformFake.Of<ITimeService>(), PlatformFake.Of<IAccountMediator>());
            // Prepare hands the account to the view model, which sets up EnteredTotalAmountDue and
            // SelectedPaymentDate with their rules.
            viewModel.Prepare(new MakePaymentParameter(account));
            return viewModel;
        }

        [Fact]
        public void AnEditableAmountMayBeAnythingUpToTheAmountDuePlusThePastDue()
        {
            var amount = Prepare("Due", false).EnteredTotalAmountDue;

            // 290 is exactly 250 next due plus 40 past due, the largest amount that passes.
            amount.Value = 290m;
            Assert.True(amount.Validate());

            // One cent above the bound fails, and the first broken rule is the customer-choice
            // amount rule.
            amount.Value = 290.01m;
            Assert.False(amount.Validate());
            Assert.IsType<CustomerChoicePaymentAmountRule<decimal?>>(amount.FirstErrorRule);

            // An empty amount is caught by the not-null rule before the amount rule is reported.
            amount.Value = null;
            Assert.False(amount.Validate());
            Assert.IsType<IsNotNullOrEmptyRule<decimal?>>(amount.FirstErrorRule);
        }

        [Fact]
        public void ALockedAccountMustPayExactlyTheAmountDuePlusThePastDue()
        {
            // With status "Charged" an amount below the 290 total fails and only the exact total
            // passes.
            var amount = Prepare("Charged", false).EnteredTotalAmountDue;

            amount.Value = 100m;
            Assert.False(amount.Validate());

            amount.Value = 290m;
            Assert.True(amount.Validate());
        }

        [Fact]
        public void ThePaymentDateIsRequiredAndMayNotLieInThePast()
        {
            var date = Prepare("Due", true).SelectedPaymentDate;

            // No date has been chosen yet, so the required rule is the first to fail.
            Assert.False(date.Validate());
            Assert.IsType<IsNotNullOrEmptyRule<DateTimeOffset?>>(date.FirstErrorRule);

            // Yesterday fails on the date rule rather than the required rule.
            date.Value = DateTimeOffset.Now.AddDays(-1);
            Assert.False(date.Validate());
            Assert.IsType<CustomerChoicePaymentDateRule<DateTimeOffset?>>(date.FirstErrorRule);

            date.Value = DateTimeOffset.Now.AddDays(1);
            Assert.True(date.Validate());
        }

        [Fact]
        public void ADateJustPastTheDueDateWarnsOnTheFirstAmountThatLeavesThePastDueUnpaid()
        {
            var form = Prepare("Due", true);
            // The due date is ten days out, so this picks the calendar day three days after it.
            form.SelectedPaymentDate.Value = DateTimeOffset.Now.AddDays(10).Date.AddDays(3);

            // 10 leaves 30 of the 40 past due; the warning reads the breakdown of this amount.
            form.EnteredTotalAmountDue.Value = 10m;

            // An amount of 10 leaves part of the 40 past due unpaid, so a notification is raised
            // and the breakdown reports 10 as the amount to pay.
            Assert.True(form.HasNotifications);
            Assert.Equal(10m, form.PaymentBreakdown.AmountToPay);
        }
    }
}
