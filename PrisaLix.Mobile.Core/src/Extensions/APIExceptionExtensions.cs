using System.Linq;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class APIExceptionExtensions
    {
        /// <summary>
        /// The unexpected-error notification, with the server's message when it sent one (a
        /// refused request's first field message when it names the field at fault).
        /// </summary>
        public static NotificationItem ErrorNotification(this APIException exception)
        {
            var notification = Mvx.IoCProvider.Resolve<INotificationProvider>().UnexpectedErrorNotification();
            var message = exception.ResponseError?.AppErrorMessage ?? exception.ResponseError?.MaMessage
                ?? (exception as BadRequestException)?.ModelValidationResponseError?.ModelState?.Values.SelectMany(messages => messages).FirstOrDefault();
            if (!string.IsNullOrEmpty(message))
            {
                notification.StaticSubText = message;
            }

            return notification;
        }
    }
}
