/*
 * Adapts the shared multi-factor management screen to the email factor. It sets the factor type
 * and, after the base preparation, adds a command that opens phone entry to begin text-message
 * setup.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ManageEmailMfaViewModel : BaseManageMfaViewModel
    {
        #region Backing Variables

        private IMvxAsyncCommand _setupSmsMfaCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Tells the base screen that it is managing the email factor.
        /// </summary>
        protected sealed override FactorType FactorType => FactorType.Email;

        #endregion

        #region Commands

        public IMvxAsyncCommand SetupSmsMfaCommand
        {
            get => _setupSmsMfaCommand;
            private set => _setupSmsMfaCommand = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// After the base preparation, the setup command opens the phone entry that starts
        /// text-message enrollment.
        /// </summary>
        public sealed override void Prepare(IReadOnlyList<Factor> parameter)
        {
            base.Prepare(parameter);
            // Opens phone entry without parameters and does not wait for a result.
            SetupSmsMfaCommand = new MvxAsyncCommand(() => NavigationService.Navigate<MfaPhoneEntryViewModel>());
        }

        #endregion
    }
}
