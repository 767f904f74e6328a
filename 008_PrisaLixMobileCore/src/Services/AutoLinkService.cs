using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Navigation;
using PrisaLix.Mobile.Core.Properties;
using PrisaLix.Mobile.Core.ViewModels.Base;
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.Interfaces;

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
    }
}
