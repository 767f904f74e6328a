/*
 * Drives the sign-in screen's LoginCommand against a local HTTP server and checks what is sent and
 * what is shown. OpenSignIn builds a fresh container the way App.Initialize and the platform setup
 * do, and routes navigation through a presenter that records each screen it is asked to show. The
 * tests differ only in the server's fixed answer and the typed email and password. From these,
 * each test checks three things: the requests the server recorded, the notification text on the
 * view model, and the screen shown next.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Stores;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Tests.Api;
using Xunit;
using static PrisaLix.Mobile.Tests.Core.SignInMediatorTests;

namespace PrisaLix.Mobile.Tests.Core
{
    /// <summary>
    /// Sign-in through the sign-in screen's LoginCommand, with the app's classes as App.Initialize
    /// joins them and the HTTP calls answered on 127.0.0.1.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class LoginViewModelTests
    {
        /// <summary>
        /// Login reply offering a single Email factor, so a correct password should lead straight
        /// to the email code screen.
        /// </summary>
        private const string MfaRequiredReply = @"{""oktaData"":{""status"":""MfaRequired"",""stateToken"":""state-1"",
            ""factors"":[{""id"":""xmail-8"",""factorType"":""Email""}]},""sessionTokenExpiresAt"":300000}";

        /// <summary>
        /// Records the screens the navigation service asks to show.
        /// </summary>
        private sealed class RecordingPresenter : IMvxViewPresenter
        {
            /// <summary>
            /// Each request the navigation service passes to the presenter, in order; an empty list
            /// means no navigation happened.
            /// </summary>
            public List<MvxViewModelRequest> Shown { get; } = new List<MvxViewModelRequest>();

            public Task<bool> Show(MvxViewModelRequest request)
            {
                Shown.Add(request);
                // Answering true tells the navigation service the screen was shown, so navigation
                // goes on as if a view existed.
                return Task.FromResult(true);
            }

            public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        }

        /// <summary>
        /// Built on the faked device helper and device store so the data store needs no platform
        /// code.
        /// </summary>
        private sealed class TestDataStore : BaseDataStore
        {
            public TestDataStore() : base(PlatformFake.Of<IDeviceHelper>(), PlatformFake.Of<IDeviceStore>())
            {
            }
        }

        private static (LoginViewModel, RecordingPresenter) OpenSignIn()
        {
            // Assigning a new container to the static Mvx.IoCProvider gives each test its own
            // registrations, and App.Initialize and IoCConstruct then use that container.
            var ioc = Mvx.IoCProvider = new MvxIoCContainer();
            ioc.RegisterSingleton<IMvxLogProvider>(new MvxLogProvider());
            ioc.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
            new App().Initialize();

            // What the iOS part's Setup registers.
            var presenter = new RecordingPresenter();
            // The navigation service hands each Show request to the recording presenter, so the
            // tests can see which screen the login command opens.
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(new MvxViewModelLoader()) { ViewPresenter = presenter });
            ioc.RegisterSingleton(PlatformFake.Of<IDeviceHelper>());
            ioc.RegisterSingleton(PlatformFake.Of<IDeviceStore>());
            ioc.RegisterSingleton(PlatformFake.Of<IHapticEngine>());
            ioc.RegisterSingleton(PlatformFake.Of<IAnalyticsService>());
            ioc.RegisterSingleton(PlatformFake.Of<IUserFeedbackService>());
            ioc.RegisterSingleton(PlatformFake.Of<IWelraRaMessagingService>());
            ioc.RegisterSingleton<IDataStore>(new TestDataStore());

            // IoCConstruct fills the view model's constructor from everything registered above, so
            // each of those registrations has to be in place before this line.
            var login = ioc.IoCConstruct<LoginViewModel>();
            // Called as the view would call it when the screen appears, before any typing in the
            // tests.
            login.ViewAppearing();
            return (login, presenter);
        }

        [Fact]
        public async Task AnEmptyEmailIsNotSent()
        {
            // The server would answer with an MFA reply, so the empty Requests list shows that
            // validation stopped the call and not the server.
            using (var server = new LocalApiServer(request => (200, MfaRequiredReply)))
            {
                var (login, presenter) = OpenSignIn();
                login.Password.Value = "Passw0rd!";

                await login.LoginCommand.ExecuteAsync();

                // With no email typed, the email field's rules fail and the command returns before
                // any HTTP call or navigation.
                Assert.False(login.EmailId.IsValid);
                Assert.Empty(server.Requests);
                Assert.Empty(presenter.Shown);
            }
        }

        [Fact]
        public async Task AWrongPasswordIsToldOnTheSignInScreen()
        {
            // A 401 with an appErrorMessage body; the test expects that text to reach the screen
            // word for word.
            using (var server = new LocalApiServer(request => (401, @"{""appErrorMessage"":""The email address or password is incorrect.""}")))
            {
                var (login, presenter) = OpenSignIn();
                login.EmailId.Value = "jane@example.com";
                login.Password.Value = "wrong";

                await login.LoginCommand.ExecuteAsync();

                // Only /Login is called, so the failed sign-in makes no follow-up request.
                Assert.Equal(new[] { "/Login" }, server.Requests.Select(r => r.Path));
                // Single() also requires exactly one notification, so the error is not added
                // twice.
                Assert.Equal("The email address or password is incorrect.", login.NotificationItems.Single().StaticSubText);
                Assert.Empty(presenter.Shown);
            }
        }

        [Fact]
        public async Task TheRightPasswordLeadsToTheCodeScreen()
        {
            using (var server = new LocalApiServer(request => (200, MfaRequiredReply)))
            {
                var (login, presenter) = OpenSignIn();
                login.EmailId.Value = "jane@example.com";
                login.Password.Value = "Passw0rd!";

                await login.LoginCommand.ExecuteAsync();

                Assert.Equal(new[] { "/Login" }, server.Requests.Select(r => r.Path));
                // The MfaRequired reply with an Email factor opens EmailMfaViewModel and nothing
                // else.
                Assert.Equal(typeof(EmailMfaViewModel), presenter.Shown.Single().ViewModelType);
            }
        }
    }
}
