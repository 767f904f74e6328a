using MvvmCross;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Base class that handles all MFA selection.
    /// </summary>
    public abstract class BaseSelectMfaViewModel : BaseViewModel<MfaParameter>, IWelcomeViewModel
    {
        #region Private Fields
        /// <summary>
        /// Readonly but never assigned in the code shown, so it stays null unless a constructor
        /// sets it.
        /// </summary>
        private readonly IAuthenticationMediator _authenticationMediator;

        protected BaseSelectMfaViewModel()
        {
            _authenticationMediator = Mvx.IoCProvider.Resolve<IAuthenticationMediator>();
            GoToCodeEntryAsyncCommand = new MvxAsyncCommand(NavigateToViewModel);
        }

        private MfaParameter _mfaParameter;
        /// <summary>
        /// No code shown assigns this, so the command stays null unless a derived class sets it.
        /// </summary>
        private IMvxAsyncCommand _goToCodeEntryAsyncCommand;
        #endregion
        #region Protected properties


        /// <summary>
        /// Passed in Mfa type used to determine which code is sent over
        /// i.e. call vs sms vs email
        /// </summary>
        protected abstract FactorType FactorType { get; }
        /// <summary>
        /// Override only if customization is needed on how code is called
        /// examples SMS vs Call
        /// If done override don't make a call to <see cref="SendSecurityCodeAsync(Factor, FactorType)"/>
        /// in base viewmodel, as it will lead to redundant sms/ code API calls.
        /// </summary>
        /// <returns></returns>
        protected abstract Task NavigateToViewModel();
        /// <summary>
        /// Title of the screen confirming the MFA type
        /// </summary>
        protected sealed override string TitleLocalizationResource { get; } = "ReceiveMfaHeader";
        /// <summary>
        /// Factor object
        /// </summary>
        protected Factor Factor { get; private set; }

        #endregion
        #region Public properties   
        #region Initialization   
        /// <summary>
        /// Used to send the title of the mfa page
        /// </summary>
        public string ReceiveMfaTitle { get; } = AppSession.AppResources.GetString("ReceiveMfaTitle");
        /// <summary>
        /// Used to send the description of the mfa page
        /// </summary>
        public string ReceiveMfaDescription { get; } = string.Format(AppSession.AppResources.GetString("ReceiveMfaDescription") ?? string.Empty, "");

        /// <summary>
        /// Only Prepare sets this, so derived classes can read it but never replace it, and it is
        /// null until navigation delivers the parameter.
        /// </summary>
        protected MfaParameter MfaParameter { get => _mfaParameter; private set => _mfaParameter = value; }
        #endregion
        /// <summary>
        /// A command to call navigation to Codeentry view.
        /// </summary>
        public IMvxAsyncCommand GoToCodeEntryAsyncCommand { get => _goToCodeEntryAsyncCommand; private set => _goToCodeEntryAsyncCommand = value; }
        #endregion

        #region ViewModel lifecycle

        /// <summary>
        /// MvvmCross prepare method.
        /// </summary>
        /// <param name="parameter">Data sent from the previous ViewModel</param>
        public sealed override void Prepare(MfaParameter parameter)
        {
            // Sealed so every MFA screen stores the parameter the same way; derived classes read
            // it through MfaParameter.
            MfaParameter = parameter;
            // A code by phone goes to the phone's text-message factor.
            Factor = parameter.Factors?.FirstOrDefault(f => f.FactorType == (FactorType == FactorType.Phone ? FactorType.Sms : FactorType));
        }

        /// <summary>
        /// Asks the server to send a code to the factor, in the sign-in the parameter carries; false
        /// when it could not, and the notification tells why.
        /// </summary>
        protected async Task<bool> SendSecurityCodeAsync(Factor factor, FactorType factorType)
        {
            try
            {
                await _authenticationMediator.MfaResendAsync(new MfaRequest { EmailAddress = MfaParameter.EmailAddress, StateToken = MfaParameter.StateToken, FactorId = factor?.FactorId });
                return true;
            }
            catch (System.Exception ex)
            {
                ShowAPIExceptionNotificationWithUnexpectedErrorFallback(ex);
                return false;
            }
        }
        #endregion     
    }
}
