using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using Xunit;
using NavigationRecorder = PrisaLix.Mobile.Tests.Jobs.JobHost.NavigationRecorder;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// Manage payment methods (job 15): the wallet list a payment opens, its add entry, and the
    /// form that saves a new bank account; claim a refund by mail (job 34): the refund methods
    /// screen, the mail screen and the refund request; through the view models, mediators and
    /// the API part.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class WalletStatementsRefundsTests
    {
        private static readonly Account Loan = JsonConvert.DeserializeObject<Account>(
            "{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"accountStatusCode\":\"Open\",\"nextDueAmount\":250}");

        private static readonly Wallet Checking = JsonConvert.DeserializeObject<Wallet>(
            "{\"walletId\":\"W1\",\"accountName\":\"Everyday checking\",\"debitAccount\":\"123456789\",\"debitRouting\":\"021000021\"}");

        private static void RegisterApp()
        {
            JobHost.RegisterApp().RegisterSingleton(PlatformFake.Of<ITimeService>());
        }

        [Fact]
        public async Task ThePaymentsWalletListsItsMethodsAndItsAddEntrySavesANewBankAccount()
        {
            using (var server = new LocalApiServer(request => (200, "{}")))
            {
                RegisterApp();
                var list = Mvx.IoCProvider.IoCConstruct<PaymentMethodsViewModel>();
                list.Prepare(new PaymentMethodsParameter(Loan, new List<Wallet> { Checking }, Checking, true, false));

                Assert.Contains(list.GroupedPaymentMethods, group => group.Wallets?.Single().WalletId == "W1");
                var addEntry = list.GroupedPaymentMethods.Single(group => group.Command != null);
                await addEntry.Command.ExecuteAsync(addEntry);

                var (method, args) = NavigationRecorder.Calls.Single();
                Assert.Equal(typeof(AddEditPaymentMethodViewModel), method.GetGenericArguments()[0]);
                var form = new AddEditPaymentMethodViewModel();
                form.Prepare((AddEditPaymentParameter)args[0]);
                form.AccountNickName.Value = "Rainy day savings";
                form.DebitAccount.Value = "987654321";
                form.DebitRouting.Value = "011000015";
                await form.AddOrEditCommand.ExecuteAsync();

                var create = server.Requests.Single(request => request.Path == "/WalletsAPIURL/create");
                Assert.Equal("POST", create.Method);
                Assert.Contains("987654321", create.Body);
                Assert.Contains("1001", create.Body);
                Assert.True(form.WalletAddedOrEditted);
            }
        }
        [Fact]
        public async Task ARefundSentByMailPostsTheRefundAndClosesTheScreen()
        {
            using (var server = new LocalApiServer(request => (200, "{\"isError\":false}")))
            {
                RegisterApp();
                var refund = JsonConvert.DeserializeObject<Refund>("{\"accountNumber\":\"1001\",\"refundNumber\":\"R7\",\"refundAmount\":42.5}");
                UserStore.UserProfile = new UserProfileResponse { Accounts = new[] { Loan } };
                UserStore.RefundResponse = new RefundResponse { Refunds = new List<Refund> { refund } };
                var methods = Mvx.IoCProvider.IoCConstruct<RefundMethodsViewModel>();
                methods.Prepare(refund);

                await methods.SelectMailRefundCommand.ExecuteAsync();

                var (method, args) = NavigationRecorder.Calls.Single();
                Assert.Equal(typeof(ProcessMailRefundViewModel), method.GetGenericArguments()[0]);
                var mail = new ProcessMailRefundViewModel();
                mail.Prepare((ProcessRefundParameter)args[0]);
                await mail.ProcessRefundCommand.ExecuteAsync();

                var post = server.Requests.Single(request => request.Path == "/PayOff_ProcessRefundRequest");
                Assert.Contains("R7", post.Body);
                Assert.Contains("42.5", post.Body);
                Assert.Equal("Close", NavigationRecorder.Calls.Last().Method.Name);
                Assert.Empty(UserStore.RefundResponse.Refunds);
                UserStore.UserProfile = null;
                UserStore.RefundResponse = null;
            }
        }
    }
}
