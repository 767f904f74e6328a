/*
 * Runs the sign-in mediators as the app registers them, against a local HTTP server, and checks
 * the requests they send in order. RegisterApp builds a fresh container from the Core and Api
 * assemblies and adds platform fakes made by PlatformFake. The fakes are DispatchProxy instances
 * that answer every call with a default value. One test checks that a 401 from /Login surfaces as
 * UnauthorizedException and that nothing else is called. The other test goes through the whole MFA
 * path: login, code verification, remembering the device and loading the profile. It also checks
 * that the access token from verification is sent as the Bearer header.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Stores;
using PrisaLix.Mobile.Tests.Api;
using Xunit;

namespace PrisaLix.Mobile.Tests.Core
{
    /// <summary>
    /// Sign-in through the mediators as App.Initialize registers them, against a local server.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class SignInMediatorTests
    {
        /// <summary>
        /// Offers two factors, Sms then Email, so the test must pick the Email one by type rather
        /// than taking the first.
        /// </summary>
        private const string MfaRequiredReply = @"{""oktaData"":{""status"":""MfaRequired"",""stateToken"":""state-1"",
            ""factors"":[{""id"":""xsms-7"",""factorType"":""Sms""},{""id"":""xmail-8"",""factorType"":""Email""}]},""sessionTokenExpiresAt"":300000}";

        /// <summary>
        /// Success reply whose accessToken access-2 must later appear as "Bearer access-2" on the
        /// profile request.
        /// </summary>
        private const string SuccessReply = @"{""oktaData"":{""status"":""Success"",
            ""authorizeToken"":{""accessToken"":""access-2"",""refreshToken"":""refresh-2"",""expiresIn"":3600,""tokenType"":""Bearer""}},
            ""myAccountData"":{""claimsToken"":""claims-2""}}";

        private const string ProfileReply = @"{""firstName"":""Jane"",""accounts"":[{""accountNumber"":1001}]}";

        /// <summary>
        /// Stands in for the platform services the iOS part registers; every member answers its default.
        /// </summary>
        public class PlatformFake : DispatchProxy
        {
            /// <summary>
            /// Every member of a faked interface comes here. It returns null for void, a finished
            /// Task for Task, the default (0, false, …) for value types, and null for any other
            /// reference type, Task&lt;T&gt; included.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                var type = method.ReturnType;
                if (type == typeof(void)) return null;
                if (type == typeof(Task)) return Task.CompletedTask;
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            /// <summary>
            /// DispatchProxy.Create&lt;T, TProxy&gt;() is generic, so it is found by name, two type
            /// parameters and no arguments, then closed over T and PlatformFake and invoked.
            /// </summary>
            public static T Of<T>() => (T)typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create), 2, Type.EmptyTypes)
                .MakeGenericMethod(typeof(T), typeof(PlatformFake)).Invoke(null, null);
        }

        private sealed class TestDataStore : BaseDataStore
        {
            public TestDataStore() : base(PlatformFake.Of<IDeviceHelper>(), PlatformFake.Of<IDeviceStore>())
            {
            }
        }

        /// <summary>
        /// The Core and Api types ending in Service or Mediator are registered as lazy singletons,
        /// so none is built until first resolved. Because of that, the platform fakes registered
        /// after them are still found when a mediator is created.
        /// </summary>
        private static void RegisterApp()
        {
            var ioc = Mvx.IoCProvider = new MvxIoCContainer();
            ioc.RegisterSingleton<IMvxLogProvider>(new MvxLogProvider());
            ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
            typeof(BaseMediator).Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            typeof(ConnectionService).Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            // The HTTP client the Api services use to reach the local server.
            ioc.LazyConstructAndRegisterSingleton<IHttpClient, ApiHttpClient>();
            typeof(BaseMediator).Assembly.CreatableTypes().EndingWith("Mediator").AsInterfaces().RegisterAsLazySingleton();
            ioc.RegisterSingleton(PlatformFake.Of<IDeviceHelper>());
            ioc.RegisterSingleton(PlatformFake.Of<IWelraRaMessagingService>());
            ioc.RegisterSingleton<IDataStore>(new TestDataStore());
        }

        [Fact]
        public async Task AWrongPasswordIsRefusedAndNothingElseIsCalled()
        {
            using (var server = new LocalApiServer(request => (401, @"{""appErrorMessage"":""The email address or password is incorrect.""}")))
            {
                RegisterApp();

                // The 401 reply surfaces from LoginAsync as UnauthorizedException.
                await Assert.ThrowsAsync<UnauthorizedException>(() => Mvx.Resolve<IAuthenticationMediator>().LoginAsync("jane@example.com", "wrong", "device-1", null));

                // Only /Login was sent, so the mediator stopped after the refusal.
                Assert.Equal(new[] { "/Login" }, server.Requests.Select(r => r.Path));
            }
        }

        [Fact]
        public async Task ARequiredCodeIsVerifiedThenTheDeviceIsRememberedAndTheProfileLoadedWithTheTokens()
        {
            // Routes by path; any other path, such as /UpdateDevice, gets 200 with an empty JSON
            // object.
            using (var server = new LocalApiServer(request =>
                request.Path == "/Login" ? (200, MfaRequiredReply)
                : request.Path == "/MfaVerify" ? (200, SuccessReply)
                : request.Path.EndsWith("/GetUserProfile") ? (200, ProfileReply)
                : (200, "{}")))
            {
                RegisterApp();
                var authentication = Mvx.Resolve<IAuthenticationMediator>();

                var login = await authentication.LoginAsync("jane@example.com", "Passw0rd!", "device-1", null);
                // The Email factor is picked by type from the two offered and wrapped in Factor,
                // whose FactorId is what gets sent.
                var factor = new Factor(login.OktaData.Factors.First(f => f.FactorType == FactorType.Email));
                // The stateToken from the login reply is carried into the verify request along
                // with the code.
                var verified = await authentication.MfaVerifyAsync(new MfaVerifyRequest { EmailAddress = "jane@example.com", StateToken = login.OktaData.StateToken, FactorId = factor.FactorId, PassCode = "123456", DeviceToken = "device-1" });
                // true asks to remember the device, which the test later finds as rememberDevice
                // in the request body.
                await authentication.UpdateDeviceAsync(true);
                var profile = await Mvx.Resolve<IAccountMediator>().GetProfileAsync(true);

                Assert.Equal(ProfileLoginStatus.MfaRequired, login.OktaData.Status);
                Assert.Equal(ProfileLoginStatus.Success, verified.OktaData.Status);
                // The four calls must come in this order, one each; the profile path carries a
                // base-URL prefix that the others lack.
                Assert.Equal(new[] { "/Login", "/MfaVerify", "/UpdateDevice", "/UserProfileApiBaseUrl/GetUserProfile" }, server.Requests.Select(r => r.Path));
                var verify = JObject.Parse(server.Requests[1].Body);
                // The reply gave the factor id as xmail-8, and the request is expected to carry
                // mail-8, so this checks the id as Factor exposes it.
                Assert.Equal(("state-1", "mail-8", "123456"), ((string)verify["stateToken"], (string)verify["factorId"], (string)verify["passCode"]));
                var device = JObject.Parse(server.Requests[2].Body);
                Assert.Equal(("device-1", true), ((string)device["deviceID"], (bool)device["rememberDevice"]));
                // The profile call carries the access token from the MfaVerify reply, so the
                // mediator stored it after verification.
                Assert.Equal("Bearer access-2", server.Requests[3].Headers["Authorization"]);
                Assert.Equal("Jane", profile.FirstName);
                // The loaded profile is the same instance kept in UserStore.UserProfile, not a
                // copy.
                Assert.Same(profile, UserStore.UserProfile);
            }
        }
    }
}
