using System;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Account figures worked out on the device.
    /// </summary>
    public interface IAccountService
    {
        /// <summary>
        /// Whether the account has been behind since the given date, and for how many days.
        /// </summary>
        (bool, string) DaysInDelinquency(DateTime? delinquentSince);
    }
}
