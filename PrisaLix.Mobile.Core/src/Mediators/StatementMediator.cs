/*
 * Handles statement and paperless-billing actions for accounts in the cached profile. Statement
 * lists and PDF streams come straight from the profile service. Paperless changes set the
 * EBillEnroll flag on matching accounts in DataStore.Profile, so screens see the new state without
 * refetching the profile. The single-account toggle changes only that cache. The bulk enrollment
 * calls the service first and writes the cache only for the accounts the service reports as
 * successful.
 */
using System.Threading;
using MvvmCross.Logging;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Interfaces;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Mediators
{
    public sealed class StatementMediator : BaseMediator, IStatementMediator
    {
        private readonly IProfileService _profileService;

        public StatementMediator(IMvxLogProvider logProvider, IProfileService profileService)
            : base(logProvider)
        {
            _profileService = profileService;
        }

        public async Task<List<StatementDates>> GetStatements(string accountNumber, SystemOfRecord systemOfRecord, string roleCode)
        {
            // The service result is returned as is, with nothing cached.
            return await _profileService.GetAvailableInteractiveStatementsAsync(accountNumber, systemOfRecord, roleCode, CancellationToken.None);
        }

        private static void CacheSuccessfulPaperlessRequestToProfile<T>(IReadOnlyCollection<T> paperlessRequestData)
            where T : IPaperlessEnrollmentModel
        {
            // Only flips accounts to paperless; an account already paperless or missing from the
            // profile is left alone.
            foreach (var account in paperlessRequestData)
            {
                var cachedAccount = DataStore.Profile.Accounts.FirstOrDefault(x => x.AccountNumber.ToString().Equals(account.AccountNumberString));
                if (cachedAccount != null && !cachedAccount.EBillEnroll)
                {
                    cachedAccount.EBillEnroll = true;
                }
            }
        }

        private void PublishClearRewardsCacheMessage()
        {
            MvxMessenger.Publish(new ClearRewardsCacheMessage(this));
        }

        public Task ToggleAccountPaperlessStatus(long accountNumber, bool isPaperless)
        {
            // No service call is made here. A null profile, a null account list or an unknown
            // account number leaves everything unchanged.
            var cachedAccount = DataStore.Profile?.Accounts?.FirstOrDefault(x => x.AccountNumber == accountNumber);
            if (cachedAccount != null)
            {
                cachedAccount.EBillEnroll = isPaperless;
            }

            // A completed task is returned, so callers can await this the same way as the methods
            // that call the service.
            return Task.CompletedTask;
        }

        public async Task<Stream> RetrieveStatementPdf(string url)
        {
            // The URL is passed unchanged, and the returned stream is not held by the mediator.
            return await _profileService.GetStatementFileAsync(url);
        }

        public async Task<PaperlessUpdateResponse> SetMultiplePaperlessEnrollment(IEnumerable<IPaperlessEnrollmentModel> accountObjectList, bool? isPaperless)
        {
            //create a copy of the original paperRequestData since we are going to filter it and modify the value
            var paperlessRequestData = accountObjectList?.ToList();

            // Every input account is sent with the same GoPaperless value, and a null isPaperless
            // is sent as false, whatever each account's current setting.
            var response = await _profileService.UpdatePaperlessSettingsAsync(new UpdatePaperlessRequest { PaperlessAccounts = accountObjectList.Select(a => new PaperlessRequest { AccountNumberString = a.AccountNumberString, GoPaperless = isPaperless.GetValueOrDefault() }).ToArray() }, CancellationToken.None);

            // Status is compared as the enum's name string, so the match is case- and
            // spelling-sensitive.
            if (response?.Results != null && response.Results.Any(r => r.Status == ResponseStatus.Success.ToString()))
            {
                // Runs only for accounts that appear in a Success result with the same
                // AccountNumberString. If account A succeeds and account B fails, only A's cached
                // flag changes.
                void updateAccountPaperlessSetting(IPaperlessEnrollmentModel account) 
                {
                    // Account numbers are matched as text: the cached long is formatted with
                    // ToString and compared exactly to AccountNumberString, so 12345 matches
                    // "12345" but not "012345".
                    var cachedAccount = DataStore.Profile.Accounts.FirstOrDefault(x => x.AccountNumber.ToString().Equals(account.AccountNumberString));
                    // A null isPaperless never equals a bool, so such accounts are written as
                    // false by GetValueOrDefault.
                    if (cachedAccount != null && !isPaperless.Equals(cachedAccount.EBillEnroll))
                    {
                        cachedAccount.EBillEnroll = isPaperless.GetValueOrDefault();
                    }
                }

                // Check to see if paperlessRequestData was successful and use that for profile update
                paperlessRequestData?
                    .Where(a => response.Results.Any(x => x.Status == ResponseStatus.Success.ToString() && x.AccountNumberString.Equals(a.AccountNumberString)))
                    .ToList()
                    .ForEach(updateAccountPaperlessSetting);
            }

            return response;
        }
    }
}
