/*
 * Deletes the signed-in user's profile through the account mediator, then logs out and returns to
 * the login screen. Any exception from these steps is logged and swallowed, so a failure leaves
 * the user on this page with no further action taken.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// This view model is used to handle deleting a user's profile.
    /// </summary>
    public sealed class DeleteProfileViewModel : BaseViewModel
    {
        private UserProfileResponse _userProfile = new UserProfileResponse();

        public IMvxAsyncCommand DeleteProfileCommand { get; private set; }
        /// <summary>
        /// Looked up by resource key on every read, so the text follows the current resources.
        /// </summary>
        public string DeleteProfileInfo => GetTextFromResource("DeleteProfileText");

        private readonly IAccountMediator _accountMediator;
        private readonly IAuthenticationMediator _authenticationMediator;
        private readonly IDataStore _dataStore;

        public DeleteProfileViewModel(IAccountMediator accountMediator, IAuthenticationMediator authenticationMediator, IDataStore dataStore)
        {
            _accountMediator = accountMediator;
            _authenticationMediator = authenticationMediator;
            _dataStore = dataStore;
            DeleteProfileCommand = new MvxAsyncCommand(DeleteProfileAsync);
        }

        /// <summary>
        /// Deletes the online profile, then signs out.
        /// </summary>
        private async Task DeleteProfileAsync()
        {
            try
            {
                // Order matters: if deletion throws, logout and navigation are skipped; if logout
                // throws after a successful deletion, the profile is gone but the user stays on
                // this page still signed in.
                await _accountMediator.DeleteProfileAsync();
                await _authenticationMediator.LogoutAsync();
                await NavigationService.Navigate<LoginViewModel>();
            }
            catch (Exception ex)
            {
                LogErrorException(ex);
            }
        }

        #region Analytics
        /// <summary>
        /// No analytics are sent for this page.
        /// </summary>
        public override void SendAnalytics()
        {
        }
        #endregion

        #region View Model Data
        protected override string TitleLocalizationResource => nameof(LocalizationResources.Settings_Delete_Profile_PageTitle);
        #endregion
    }
}
