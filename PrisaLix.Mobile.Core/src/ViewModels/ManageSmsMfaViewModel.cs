/*
 * Adapts the shared multi-factor management screen to the text-message factor. It sets the factor
 * type and, after the base preparation, adds a removal command that passes the factor list to the
 * removal screen. The command closes this screen when the removal screen returns true.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ManageSmsMfaViewModel : BaseManageMfaViewModel
    {
        #region Backing Variables

        private IMvxAsyncCommand _removeSmsMfaCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Tells the base screen that it is managing the text-message factor.
        /// </summary>
        protected sealed override FactorType FactorType => FactorType.Sms;

        #endregion

        #region Commands

        public IMvxAsyncCommand RemoveSmsMfaCommand
        {
            get => _removeSmsMfaCommand;
            private set => _removeSmsMfaCommand = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// After the base preparation, the remove command opens the removal screen with the factors;
        /// once the removal is confirmed this screen closes too.
        /// </summary>
        public sealed override void Prepare(IReadOnlyList<Factor> parameter)
        {
            base.Prepare(parameter);
            RemoveSmsMfaCommand = new MvxAsyncCommand(async () =>
            {
                // Factors comes from the base class and is passed on as it is; a false result
                // leaves this screen open.
                if (await NavigationService.Navigate<RemoveSmsMfaViewModel, IReadOnlyList<Factor>, bool>(Factors))
                    await NavigationService.Close(this);
            });
        }

        #endregion
    }
}
