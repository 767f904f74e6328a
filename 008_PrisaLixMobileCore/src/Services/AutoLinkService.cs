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

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoLinkService(IAccountMediator accountMediator, MvvmCross.Navigation.IMvxNavigationService navigationService)
        {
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
            var newAccounts = profileData?.Accounts?.Where(account => !account.ViewedFlag).ToList();
            if (newAccounts == null || newAccounts.Count == 0)
            {
                return;
            }

            await UserDialogs.Instance.AlertAsync(
                viewModel.GetTextFromResource("AutoLink_NewAccountsMessage", string.Join(", ", newAccounts.Select(account => account.AccountNumberString))),
                viewModel.GetTextFromResource("AutoLink_NewAccountsTitle"));
            await MarkProfileAsViewed(viewModel);
        }

        /// <summary>
        /// Tells the API that the user has seen the newly linked accounts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task MarkProfileAsViewed(IBaseViewModel viewModel) => _accountMediator.UpdateLinkAccountAsync();

        #endregion
    }
}
