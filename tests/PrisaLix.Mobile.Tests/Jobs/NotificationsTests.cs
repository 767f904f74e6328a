/*
 * Checks that sign-in notifications reach the iOS notification views. In the first test every
 * request gets a 401 with an error message, so the login command adds one NotificationItem.
 * NotificationsContainerView then shows one view bound to that item, and tapping its dismiss
 * button removes it, with NotificationsChanged reporting the counts 1 and then 0. The second test
 * checks a lone NotificationView: it is hidden without a DataContext and is shown and closed by
 * its item.
 */
using System.Threading.Tasks;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Tests.Api;
using Xunit;

namespace PrisaLix.Mobile.Tests.Jobs
{
    /// <summary>
    /// The screens' notification stack, fed from the sign-in screen's notifications.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class NotificationsTests
    {
        [Fact]
        public async Task AWrongPasswordShowsAndClosesANotificationOnTheScreen()
        {
            using (new LocalApiServer(request => (401, @"{""appErrorCode"":401,""appErrorMessage"":""The email address or password is incorrect.""}")))
            {
                var ioc = JobHost.RegisterApp();
                // Runs the app's own Initialize on top of the JobHost registrations before the
                // login view model is built.
                new App().Initialize();
                var login = ioc.IoCConstruct<LoginViewModel>();
                login.ViewAppearing();
                // The container is bound after ViewAppearing, so it follows the login view model's
                // notification list from its start.
                var container = new NotificationsContainerView { ViewModel = login };
                var counts = new System.Collections.Generic.List<int>();
                container.NotificationsChanged += (sender, count) => counts.Add(count);
                login.EmailId.Value = "jane@example.com";
                login.Password.Value = "wrong";

                await login.LoginCommand.ExecuteAsync();
                var shown = Assert.Single(container.NotificationViews);
                Assert.Same(Assert.Single(login.NotificationItems), shown.DataContext);
                // Sends a touch-up-inside to the dismiss button, the same event a tap raises.
                shown.DismissButton.SendActionForControlEvents(UIKit.UIControlEvent.TouchUpInside);

                Assert.Empty(container.NotificationViews);
                // One change for the notification shown and one for its removal.
                Assert.Equal(new[] { 1, 0 }, counts);
            }
        }

        [Fact]
        public void TheBarHidesWithoutANoticeAndItsCloseButtonClosesTheNotice()
        {
            JobHost.RegisterApp();
            var closed = false;
            var bar = new NotificationView();
            Assert.True(bar.Hidden);

            // The close command records that it ran through the assignment inside Task.FromResult.
            // No link is set, which is why the link button stays hidden.
            bar.DataContext = new NotificationItem { Title = "Payment due", StaticSubText = "Pay by the 5th.", ShowCloseButton = true, CloseCommand = new MvxAsyncCommand(() => Task.FromResult(closed = true)) };
            Assert.False(bar.Hidden || bar.DismissButton.Hidden);
            Assert.True(bar.LinkButton.Hidden);
            Assert.Equal("Pay by the 5th.", bar.NotificationLabelSubtext.Text);
            bar.DismissButton.SendActionForControlEvents(UIKit.UIControlEvent.TouchUpInside);

            Assert.True(closed && bar.Hidden);
        }
    }
}
