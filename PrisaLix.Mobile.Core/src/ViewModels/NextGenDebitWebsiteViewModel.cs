using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Enums;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class NextGenDebitWebsiteViewModel : BaseWebViewModel<NextGenSpeedpayWebsiteParameter>
    {
        #region private member variables

        private NextGenDebitDetails _nextGenDebitDetails;

        #endregion

        #region Public Properties

        private readonly MvxInteraction<CancelConfirmAlertQuestion> _interaction = new MvxInteraction<CancelConfirmAlertQuestion>();

        public IMvxInteraction<Models.CancelConfirmAlertQuestion> Interaction => _interaction;

        public sealed override string Title { get; }

        public AccountState AccountState { get; private set; }

        /// <summary>
        /// The customer is sent to the other website when the accounts provider names one.
        /// </summary>
        private bool ShouldNavigate => !string.IsNullOrEmpty(GetResource<IAccountsProvider>().AccountsDifferentNextGenUrl);

        #endregion

        #region Overrides

        public sealed override void Prepare(NextGenSpeedpayWebsiteParameter parameter)
        {
            _nextGenDebitDetails = parameter.DebitDetails;
            AccountState = parameter.AccountState;

            var baseUri = string.Empty;
            
            #if TERMSANDCONDITION
            baseUri = _nextGenDebitDetails?.NextGenDebitTermsAndConditionsUrl;
            #else
            baseUri = GetResource<IAccountsProvider>().AccountsDifferentNextGenUrl;
            #endif

            parameter.Url = baseUri;
            base.Prepare(parameter);

            if (ShouldNavigate)
            {
                DisplayAlert(
                    title: LocalizedStrings.SpeedPayUseGmWebsiteTitle,
                    message: LocalizedStrings.SpeedPayUseGmWebsiteBody,
                    new AlertButton(LocalizedStrings.ContinueLabel, () => OnUserResponse("OK")),
                    new AlertButton(LocalizedStrings.CancelButton, () => OnUserResponse("Cancel"))
                );
                
                SetLoaded();
                SetIsBusy(false);
            }
            else
            {
                SetLoaded(); 
                SetIsRefreshing(false);
            }
        }

        public sealed override void SendAnalytics()
        {

        }

        #endregion

        #region private Member Methods

        private async Task OnUserResponse(string resultValue)
        {
            if (resultValue == "OK")
            {
                await NavigationService.Close(this);
            }
            else
            {
                await NavigationService.Navigate<DashboardTabViewModel>();
            }
        }

        private static T GetResource<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

        /// <summary>
        /// The page is shown once it is prepared; the alert, if any, waits for the user.
        /// </summary>
        private void SetLoaded() => IsLoaded = true;

        /// <summary>
        /// Called by the screen when the page has loaded.
        /// </summary>
        public void HasPageFinishedLoading() => SetIsBusy(false);

        private void SetIsRefreshing(bool isRefreshing) => IsRefreshing = isRefreshing;

        public bool IsLoaded { get; private set; }

        public bool IsRefreshing { get; private set; }

        #endregion
    }
}
