using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Stores;
using PlatformFake = PrisaLix.Mobile.Tests.Core.SignInMediatorTests.PlatformFake;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The app as the job tests run it: the container joined the way App.Initialize and Setup join it,
    /// with the platform's parts faked and the navigation recorded.
    /// </summary>
    internal static class JobHost
    {
        private sealed class TestDataStore : BaseDataStore
        {
            public TestDataStore() : base(PlatformFake.Of<IDeviceHelper>(), PlatformFake.Of<IDeviceStore>())
            {
            }
        }

        /// <summary>
        /// The navigation service: records where the app navigates, and with what; a screen pushed or
        /// closed answers true, a screen opened for a result answers Answer when it is of that type.
        /// </summary>
        public class NavigationRecorder : DispatchProxy
        {
            public static readonly List<(MethodInfo Method, object[] Args)> Calls = new List<(MethodInfo, object[])>();

            internal static object Answer;

            /// <summary>
            /// The screens navigated to by type, with their parameters.
            /// </summary>
            public IEnumerable<(Type ViewModel, object Parameter)> Navigations => Calls
                .Where(call => call.Method.Name == nameof(IMvxNavigationService.Navigate) && call.Method.IsGenericMethod)
                .Select(call => (call.Method.GetGenericArguments()[0], call.Args.FirstOrDefault()));

            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add((method, args));
                var type = method.ReturnType.GetGenericArguments()[0];
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type)
                    .Invoke(null, new[] { type.IsInstanceOfType(Answer) ? Answer : type == typeof(bool) ? true : null });
            }
        }

        /// <summary>
        /// A new container with the app's services, mediators and API client, the platform fakes, the
        /// navigation recorder (its calls and answer cleared) and a data store.
        /// </summary>
        internal static IMvxIoCProvider RegisterApp()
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
            NavigationRecorder.Answer = null;
            return ioc;
        }
    }
}
