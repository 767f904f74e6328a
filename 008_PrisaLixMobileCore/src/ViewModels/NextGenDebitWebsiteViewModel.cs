using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.ViewModels;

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

        #endregion

        #region Overrides

        public sealed override void Prepare(NextGenSpeedpayWebsiteParameter parameter)
        {
            _nextGenDebitDetails = parameter.NextGenDebitDetails;
            AccountState = parameter.accountState;

            var baseUri = string.Empty;
            
            #if TERMSANDCONDITION
            baseUri = _nextGenDebitDetails?.NextGenDebitTermsAndConditionsUrl;
            #else
            baseUri = GetResource<IAccountsProvider>().AccountsDifferentNextGenUrl;
            #endif
                        
            if (ShouldNavigate)
            {
                DisplayAlert(
                    title: LocalizedStrings.SpeedPayUseGmWebsiteTitle,
                    message: LocalizedStrings.SpeedPayUseGmWebsiteBody,
                    options: new[]
                    {
                        new DialogOption {Label = LocalizedStrings.ContinueLabel, ResultValue = "OK"},
                        new DialogOption {Label = LocalizedStrings.CancelButton, ResultValue = "Cancel"}
                    },
                    onDismiss: OnUserResponse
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

        private async void OnUserResponse(DialogOptionResult result)
        {
            if (result.SelectedOption.ResultValue == "OK")
            {
                await NavigationService.Close(this);
            }
            else
            {
                await NavigationService.Navigate<DashboardTabViewModel>();
            }
        }

        #endregion
    }
}
