using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Interfaces;
using PrisaLix.Mobile.Api.Models.Request;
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

        public async Task<List<StatementDates>> GetStatements(string accountNumber, SystemOfRecord systemOfRecord, string roleCode)
        {
            return await _profileService.GetStatements(accountNumber, systemOfRecord, roleCode);
        }

        private static void CacheSuccessfulPaperlessRequestToProfile<T>(IReadOnlyCollection<T> paperlessRequestData)
            where T : IPaperlessEnrollmentModel
        {
            // Only flips accounts to paperless; an account already paperless or missing from the
            // profile is left alone.
            foreach (var account in paperlessRequestData)
            {
                var cachedAccount = DataStore.Profile.Accounts.FirstOrDefault(x => x.AccountNumber.Equals(account.AccountNumber));
                if (cachedAccount != null && !cachedAccount.IsPaperless)
                {
                    cachedAccount.IsPaperless = true;
                }
            }
        }

        private void PublishClearRewardsCacheMessage()
        {
            MvxMessenger.Publish(new ClearRewardsCacheMessage(this));
        }

        public async Task<Stream> RetrieveStatementPdf(string url)
        {
            return await _profileService.RetrieveStatementPdf(url);
        }

        public async Task<PaperlessUpdateResponse> SetMultiplePaperlessEnrollment(IEnumerable<IPaperlessEnrollmentModel> accountObjectList, bool? isPaperless)
        {
            //create a copy of the original paperRequestData since we are going to filter it and modify the value
            var paperlessRequestData = accountObjectList?.ToList();

            var response = await _profileService.SetMultiplePaperlessEnrollment(accountObjectList, isPaperless);

            // Status is compared as the enum's name string, so the match is case- and
            // spelling-sensitive.
            if (response != null && response.Status == ResponseStatus.Success.ToString())
            {
                void updateAccountPaperlessSetting(IPaperlessEnrollmentModel account) 
                {
                    var cachedAccount = DataStore.Profile.Accounts.FirstOrDefault(x => x.AccountNumber.Equals(account.AccountNumber));
                    // A null isPaperless never equals a bool, so such accounts are written as
                    // false by GetValueOrDefault.
                    if (cachedAccount != null && !isPaperless.Equals(cachedAccount.IsPaperless))
                    {
                        cachedAccount.IsPaperless = isPaperless.GetValueOrDefault();
                    }
                }

                // Check to see if paperlessRequestData was successful and use that for profile update
                paperlessRequestData?
                    .Where(a => response.AccountResponse.Exists(x => x.AccountNumber.Equals(a.AccountNumber)))
                    .ToList()
                    .ForEach(updateAccountPaperlessSetting);
            }

            return response;
        }
    }
}
