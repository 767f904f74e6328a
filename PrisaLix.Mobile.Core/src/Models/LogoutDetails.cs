/*
 * Says why a session ends: a system error or a logout condition, each set by its own constructor.
 */
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class LogoutDetails
    {
        public SystemErrorCondition SystemErrorCondition { set; get; }

        public LogoutCondition? LogoutStatus { set; get; }

        public LogoutDetails(SystemErrorCondition systemErrorCondition) => SystemErrorCondition = systemErrorCondition;

        /// <summary>
        /// SystemErrorCondition then stays at its enum default.
        /// </summary>
        public LogoutDetails(LogoutCondition logoutstatus) => LogoutStatus = logoutstatus;
    }
}
