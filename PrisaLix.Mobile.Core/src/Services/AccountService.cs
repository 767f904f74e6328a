using System;
using PrisaLix.Mobile.Api.Services;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AccountService : IAccountService
    {
        private readonly ITimeService _timeService;

        public AccountService(ITimeService timeService)
        {
            _timeService = timeService;
        }

        /// <summary>
        /// No date means not behind; otherwise the days from that date to today, e.g. behind since
        /// March 1 gives "12" on March 13.
        /// </summary>
        public (bool, string) DaysInDelinquency(DateTime? delinquentSince)
        {
            return delinquentSince.HasValue
                ? (true, ((int)(_timeService.Today - delinquentSince.Value.Date).TotalDays).ToString())
                : (false, "0");
        }
    }
}
