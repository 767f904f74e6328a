using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Stores;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Tests.Api;
using Xunit;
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
        /// <summary>
        /// The navigation service: records where the app navigates; a navigation for a result
        /// answers none.
        /// </summary>
        public class NavigationRecorder : DispatchProxy
        {
            public static readonly List<(MethodInfo Method, object[] Args)> Calls = new List<(MethodInfo, object[])>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add((method, args));
                var type = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : typeof(bool);
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type)
                    .Invoke(null, new[] { type.IsValueType ? System.Activator.CreateInstance(type) : null });
            }
        }

        private sealed class TestDataStore : BaseDataStore
        {
            public TestDataStore() : base(PlatformFake.Of<IDeviceHelper>(), PlatformFake.Of<IDeviceStore>())
            {
            }
        }

        private static readonly Account Loan = JsonConvert.DeserializeObject<Account>(
            "{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"accountStatusCode\":\"Open\",\"nextDueAmount\":250}");

        private static readonly Wallet Checking = JsonConvert.DeserializeObject<Wallet>(
            "{\"walletId\":\"W1\",\"accountName\":\"Everyday checking\",\"debitAccount\":\"123456789\",\"debitRouting\":\"021000021\"}");

        private static void RegisterApp()
        {
            var ioc = Mvx.IoCProvider = new MvxIoCContainer();
            ioc.RegisterSingleton<IMvxLogProvider>(new MvxLogProvider());
            ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
            typeof(BaseMediator).Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            typeof(ConnectionService).Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            ioc.LazyConstructAndRegisterSingleton<IHttpClient, ApiHttpClient>();
            typeof(BaseMediator).Assembly.CreatableTypes().EndingWith("Mediator").AsInterfaces().RegisterAsLazySingleton();
            ioc.RegisterSingleton(PlatformFake.Of<IDeviceHelper>());
            ioc.RegisterSingleton(PlatformFake.Of<IWelraRaMessagingService>());
            ioc.RegisterSingleton(DispatchProxy.Create<IMvxNavigationService, NavigationRecorder>());
            ioc.RegisterSingleton(PlatformFake.Of<IAnalyticsService>());
            ioc.RegisterSingleton(PlatformFake.Of<IHapticEngine>());
            ioc.RegisterSingleton(PlatformFake.Of<IUserFeedbackService>());
            ioc.RegisterSingleton(PlatformFake.Of<ITimeService>());
            ioc.RegisterSingleton<IDataStore>(new TestDataStore());
            NavigationRecorder.Calls.Clear();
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
