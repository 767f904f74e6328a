/*
 * Handles the text-message choice of a sign-in factor, using FactorType.Phone. Only after the base
 * class reports the code as sent does it open the SMS code screen with the base class's MFA
 * parameter.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Validation;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class SelectSmsMfaViewModel : BaseSelectMfaViewModel
    {
        protected sealed override FactorType FactorType => FactorType.Phone;

        /// <summary>
        /// If sending fails, no navigation happens and the selection stays shown.
        /// </summary>
        protected sealed override async Task NavigateToViewModel()
        {
            if (await SendSecurityCodeAsync(Factor, FactorType))
            {
                await NavigationService.Navigate<SmsMfaViewModel, MfaParameter>(MfaParameter);
            }
        }
    }
}
