/*
 * Shows a data-sharing consent screen that closes with a bool result: true after the checkbox
 * state is saved through the account mediator, false on cancel. The checkbox reaches
 * ConsentCheckSelected through OnDataSharingCheckedCommand. A caller may hand in a completion
 * source that is completed when the view is destroyed while finishing.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class DataSharingPermissionsViewModel : BaseViewModelResult<bool>
    {
        private readonly IAccountMediator _accountMediator;

        public DataSharingPermissionsViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
            // The checkbox value is only stored here; saving waits for opt-in.
            OnDataSharingCheckedCommand = new MvxCommand<bool>(OnDataSharingConsentChecked);
            OptInCommand = new MvxAsyncCommand(OnOptInAsync);
            CancelCommand = new MvxAsyncCommand(() => NavigationService.Close(this, false));
        }

        private bool _consentCheckSelected;
        private TaskCompletionSource<object> _closeCompletionSource;

        public bool ConsentCheckSelected
        {
            get => _consentCheckSelected;
            set => SetProperty(ref _consentCheckSelected, value);
        }

        public IMvxCommand<bool> OnDataSharingCheckedCommand { get; private set; }

        public IMvxAsyncCommand OptInCommand { get; private set; }

        public IMvxAsyncCommand CancelCommand { get; private set; }

        public string Message => Strings.GetString("DataSharingPermissions_Message");

        public string OptInCaption => Strings.GetString("DataSharingPermissions_OptInCaption");

        public string OptInButtonText => TextConstants.ButtonText_DataShareOptIn;

        public string CancelButtonText => Strings.GetString("Cancel");

        public TaskCompletionSource<object> CloseCompletionSource { set => _closeCompletionSource = value; }


        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                // TrySetResult tolerates a source that is already completed; a view destroyed
                // without finishing leaves the source pending.
                _closeCompletionSource?.TrySetResult(null);
            }

            base.ViewDestroy(viewFinishing);
        }

        protected override string TitleLocalizationResource => "Options";

        public override void SendAnalytics()
            => AnalyticsService.TrackEvent("DataSharingPermissionScreenView");

        private void OnDataSharingConsentChecked(bool selected)
        {
            ConsentCheckSelected = selected;
        }

        /// <summary>
        /// Saves the consent and closes with true.
        /// </summary>
        private async Task OnOptInAsync()
        {
            // The checkbox value is sent as it is, false included; if saving throws, the close
            // below is never reached.
            await _accountMediator.CaliforniaOptInAsync(ConsentCheckSelected);
            await NavigationService.Close(this, true);
        }
    }
}
