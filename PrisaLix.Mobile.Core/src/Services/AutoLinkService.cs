/*
 * Finds accounts newly linked to the signed-in profile and gathers the data for their automatic
 * paperless enrollment. RunAutolinkSearchForAccount fetches the profile and keeps a
 * linked/unlinked split in _autoLinkSearch. The enrollment status, the paperless email data and
 * the masked-account response all read that stored split, so each of them reflects the last
 * successful search, or an empty one before any search. Two notification checks alert about
 * accounts whose ViewedFlag is false and then call UpdateLinkAccountAsync, which tells the API
 * that the user has seen them.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.ViewModels.Base;
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.Interfaces;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.AutoLink;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AutoLinkService : IAutoLinkService
    {
        #region Fields

        private readonly IAccountMediator _accountMediator;
        /// <summary>
        /// Navigation is fully qualified so that it cannot be confused with the
        /// PrisaLix.Mobile.Core.Navigation namespace this file also imports.
        /// </summary>
        private readonly MvvmCross.Navigation.IMvxNavigationService _navigationService;
        private readonly IProfileService _profileService;
        private readonly IStatementMediator _statementMediator;
        private const string LinkedAccountsKey = "linkedaccounts";
        private const string UnlinkedAccountsKey = "unlinkedaccounts";
        /// <summary>
        /// Starts empty, so readers see no unlinked accounts until a search succeeds; each
        /// successful search replaces the whole object.
        /// </summary>
        private AutoLinkSearch _autoLinkSearch = new AutoLinkSearch();

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoLinkService(IAccountMediator accountMediator, MvvmCross.Navigation.IMvxNavigationService navigationService, IProfileService profileService, IStatementMediator statementMediator)
        {
            _profileService = profileService;
            _statementMediator = statementMediator;
            // Both dependencies are stored exactly as they are passed in, with no null check.
            _accountMediator = accountMediator;
            _navigationService = navigationService;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Accounts that were linked to the profile and not yet seen are announced once; seeing
        /// the announcement marks them viewed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task CheckForNewlyLinkedAccounts(IBaseViewModel viewModel, UserProfileResponse profileData)
        {
            // A null profile or a null account array gives null here, and that is treated like an
            // empty list: no alert and no update call.
            var newAccounts = profileData?.Accounts?.Where(account => !account.ViewedFlag).ToList();
            if (newAccounts == null || newAccounts.Count == 0)
            {
                return;
            }

            // The message resource is filled with the account numbers joined by ", ", for example
            // "111, 222" for two new accounts.
            await UserDialogs.Instance.AlertAsync(
                viewModel.GetTextFromResource("AutoLink_NewAccountsMessage", string.Join(", ", newAccounts.Select(account => account.AccountNumberString))),
                viewModel.GetTextFromResource("AutoLink_NewAccountsTitle"));
            // Runs only after the alert task completes, so the accounts are marked viewed after
            // the user has been shown them.
            await MarkProfileAsViewed(viewModel);
        }

        /// <summary>
        /// Tells the API that the user has seen the newly linked accounts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task MarkProfileAsViewed(IBaseViewModel viewModel) => _accountMediator.UpdateLinkAccountAsync();

        /// <summary>
        /// Works like CheckForNewlyLinkedAccounts, but it fetches the profile itself and takes its
        /// text from AppSession.AppResources through string.Format instead of going through a view
        /// model.
        /// </summary>
        public async Task CheckForAutoLinkNotification()
        {
            var newAccounts = (await _accountMediator.GetProfileAsync())?.Accounts?.Where(account => !account.ViewedFlag).ToList();
            if (newAccounts == null || newAccounts.Count == 0)
            {
                return;
            }

            await UserDialogs.Instance.AlertAsync(
                string.Format(AppSession.AppResources.GetString("AutoLink_NewAccountsMessage"), string.Join(", ", newAccounts.Select(account => account.AccountNumberString))),
                AppSession.AppResources.GetString("AutoLink_NewAccountsTitle"));
            await _accountMediator.UpdateLinkAccountAsync();
        }

        public async Task<bool> RunAutolinkSearchForAccount(long accountNumber)
        {
            // Passes true to GetProfileAsync, unlike the other profile reads in this class.
            var accounts = (await _accountMediator.GetProfileAsync(true))?.Accounts;
            if (accounts == null)
            {
                // Returns false and leaves the previous split in place.
                return false;
            }

            // The searched account always counts as linked, even when it has not been viewed. With
            // account 1 viewed, accounts 2 and 3 not viewed, and accountNumber 2, linked is [1, 2]
            // and unlinked is [3]. The two filters are exact opposites, so every account lands in
            // exactly one group.
            _autoLinkSearch = new AutoLinkSearch
            {
                [LinkedAccountsKey] = accounts.Where(account => account.ViewedFlag || account.AccountNumber == accountNumber).ToList(),
                [UnlinkedAccountsKey] = accounts.Where(account => !account.ViewedFlag && account.AccountNumber != accountNumber).ToList()
            };
            return true;
        }

        /// <summary>
        /// Step2 when the last search left any unlinked account, otherwise None; this is returned
        /// as a task that has already completed.
        /// </summary>
        public Task<AutoLinkEnrollmentStep> GetEnrollmentStatus() =>
            Task.FromResult(UnlinkedAccounts.Count > 0 ? AutoLinkEnrollmentStep.Step2 : AutoLinkEnrollmentStep.None);

        public AutoLinkSearch GetAutoLinkAccounts() => _autoLinkSearch;

        /// <summary>
        /// Adds the paperless-eligible accounts of the group (linked or not) that the collection
        /// does not hold yet, switched on.
        /// </summary>
        public void GetPaperlessEnrollmentAccountCollection(List<PaperlessEnrollmentModel> accountCollection, string accountNumber, bool linked, AutoLinkSearch accounts)
        {
            // When the chosen group is absent, the collection is left as it was.
            if (!accounts.TryGetValue(linked ? LinkedAccountsKey : UnlinkedAccountsKey, out var group))
            {
                return;
            }

            // An account is skipped when its number string is already in the collection. Each one
            // added is switched on and can be toggled.
            accountCollection.AddRange(group
                .Where(account => account.IsPaperlessEligible && accountCollection.All(item => item.AccountNumberString != account.AccountNumberString))
                .Select(account => new PaperlessEnrollmentModel { AccountNumberString = account.AccountNumberString, ToggleState = true, CanToggle = true }));
        }

        /// <summary>
        /// Next counts the unlinked accounts from the last search, and Total counts every account
        /// on the profile (0 when there are none). For example, 5 accounts of which 2 are unlinked
        /// give Next 2 and Total 5.
        /// </summary>
        public async Task<AutoLinkPaperlessEnrollmentData> GetAutoPaperLessEmail()
        {
            var profile = await _accountMediator.GetProfileAsync();
            var unlinkedAccounts = UnlinkedAccounts;
            return new AutoLinkPaperlessEnrollmentData(unlinkedAccounts.Select(account => new GoPaperlessAccountCellItem(account)))
            {
                EmailAddress = profile?.EmailAddress,
                Next = unlinkedAccounts.Count,
                Total = profile?.Accounts?.Length ?? 0
            };
        }

        /// <summary>
        /// Every account in the request is passed with true.
        /// </summary>
        public Task<PaperlessUpdateResponse> PaperlessEnroll(PaperlessUpdateRequest request) =>
            _statementMediator.SetMultiplePaperlessEnrollment(request.AccountCollection, true);

        /// <summary>
        /// An account of the profile links to its owner; any other is not linked automatically.
        /// </summary>
        public async Task<AutoLinkType> GetLinkType(string accountNumber, string emailAddress) =>
            (await _accountMediator.GetProfileAsync())?.Accounts?.Any(account => account.AccountNumberString == accountNumber) == true ? AutoLinkType.SameOwner : AutoLinkType.None;

        /// <summary>
        /// Only the account number goes on to the profile service, with CancellationToken.None; the
        /// other arguments are not used.
        /// </summary>
        public Task AddLink(string linkBy, string accountNumber, string value, AutoLinkType autoLinkType, MaskingLevel maskingLevel) =>
            _profileService.UpdateLinkedAccountAsync(accountNumber, CancellationToken.None);

        /// <summary>
        /// Each unlinked account is reported as SameOwner and Masked, with its number string as the
        /// loan id and its last four SSN digits.
        /// </summary>
        public Task<AutoLinkEnrollmentResponse> AutoPaperlessEnrollment()
        {
            var unlinkedAccounts = UnlinkedAccounts;
            return Task.FromResult(new AutoLinkEnrollmentResponse
            {
                UnlinkedAccounts = unlinkedAccounts,
                AccountMaskedInfo = unlinkedAccounts.Select(account => new AccountMaskedInfo
                {
                    LoanId = account.AccountNumberString,
                    SsnLast4 = account.SsnLast4,
                    AutoLinkType = AutoLinkType.SameOwner,
                    MaskLevel = MaskingLevel.Masked
                }).ToList()
            });
        }

        /// <summary>
        /// Gives a new empty list when no unlinked group is stored, so callers can take Count
        /// without a null check.
        /// </summary>
        private List<Account> UnlinkedAccounts =>
            _autoLinkSearch.TryGetValue(UnlinkedAccountsKey, out var accounts) ? accounts : new List<Account>();

        #endregion
    }
}
