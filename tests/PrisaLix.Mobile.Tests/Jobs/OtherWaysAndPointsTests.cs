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
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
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
    /// Other ways to pay (job 19) and pay with reward points (job 18), from their entries to the
    /// screens they open, through the view models, mediators and the API part.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class OtherWaysAndPointsTests
    {
        /// <summary>
        /// The navigation service: records where the app navigates, and with what.
        /// </summary>
        public class NavigationRecorder : DispatchProxy
        {
            public static readonly List<(MethodInfo Method, object[] Args)> Calls = new List<(MethodInfo, object[])>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add((method, args));
                return method.ReturnType == typeof(Task<bool>) ? Task.FromResult(true) : null;
            }
        }

        private sealed class TestDataStore : BaseDataStore
        {
            public TestDataStore() : base(PlatformFake.Of<IDeviceHelper>(), PlatformFake.Of<IDeviceStore>())
            {
            }
        }

        private static readonly Account Loan = JsonConvert.DeserializeObject<Account>(
            "{\"accountNumber\":1001,\"accountNumberString\":\"1001\",\"accountStatusCode\":\"Open\",\"nextDueAmount\":250,\"vehicle\":{\"vin\":\"VIN1\"}}");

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
            ioc.RegisterSingleton<IDataStore>(new TestDataStore());
            NavigationRecorder.Calls.Clear();
        }

        [Fact]
        public async Task TheRewardsCtaOpensPayWithPointsWithTheMembersPoints()
        {
            using (var server = new LocalApiServer(request => request.Path == "/PayOff_GetZalvaVexPoints/M1"
                ? (200, "{\"memberNumber\":\"M1\",\"offerId\":\"O1\",\"gmfRedeemableEligible\":\"yes\",\"gmfMinRedeemableDollarAmount\":10," +
                        "\"redeemablePointBalanceInDollars\":125,\"redeemablePointBalanceInPoints\":12500,\"totalPointBalanceInPoints\":12500}")
                : (404, "{}")))
            {
                RegisterApp();
                var rewards = await Mvx.IoCProvider.Resolve<IRewardsMediator>().GetRewards(new UserProfileResponse { MemberNumber = "M1" });
                var cta = new ZalvaVexCtaModel(rewards, Loan, ZalvaVexCtaModel.ZalvaVexCtaDisplayType.Button);
                Assert.True(cta.Visible);

                await cta.GoToRewardsCommand.ExecuteAsync();

                var (method, args) = NavigationRecorder.Calls.Single();
                Assert.Equal("PayWithPointsViewModel", args[0]);
                var pointsScreen = new PayWithPointsViewModel();
                pointsScreen.Prepare((PayWithPointsParameter)args[1]);
                Assert.Equal($"12,500 {TextConstants.Text_AvailablePointsHeader}", pointsScreen.AmountText);
                Assert.Equal("$125.00", pointsScreen.LineItemValueText);
                Assert.Equal("$10.00", pointsScreen.MinimumAmountText);
                Assert.Equal("Pay with Points", pointsScreen.Title);
            }
        }

        [Fact]
        public void EachOtherWayOpensItsStepsForTheSameAccount()
        {
            RegisterApp();
            var overview = new OtherPaymentsViewModel();
            overview.Prepare(Loan);

            overview.GoToCashWesternUnionCommand.Execute(null);

            var (method, args) = NavigationRecorder.Calls.Single();
            Assert.Equal(typeof(OtherPaymentsCashWUViewModel), method.GetGenericArguments()[0]);
            Assert.Same(Loan, args[0]);
            var cashWesternUnion = new OtherPaymentsCashWUViewModel();
            cashWesternUnion.Prepare(Loan);
            var steps = cashWesternUnion.Steps;
            Assert.Equal(cashWesternUnion.Title, steps[0].Info);
            Assert.False(string.IsNullOrEmpty(cashWesternUnion.Title));
            Assert.Contains(steps, step => step.Info == TextConstants.Text_WU_Cash_StepOneInstructions && step.StepNumber == 1);
            Assert.All(steps.Skip(1), step => Assert.False(string.IsNullOrEmpty(step.Info ?? step.Header)));
        }
    }
}
