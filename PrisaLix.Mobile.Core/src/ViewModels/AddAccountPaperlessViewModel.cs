/*
 * Offers paperless statements for the account numbers it is given and returns true to the caller
 * when it closes. Prepare stores the list. The Go Paperless command sends one enrollment request
 * covering every number, shows whether it worked and closes. The No Thanks command asks for
 * confirmation before closing.
 */
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using Acr.UserDialogs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AddAccountPaperlessViewModel
        : BaseViewModel<List<string>, bool>
    {
        /// <summary>
        /// Prepare must set this before GoPaperlessCommand runs, because Select on a null list
        /// throws.
        /// </summary>
        List<string> _accountNumbers;

        public string PaperlessMessage => AppResources.addAccount_paperless_message;

        public string AccountPaperlessText => AppResources.addAccount_paperless_title;

        public string NoThanksText => Constants.TextConstants.ButtonText_NoThanks;

        public IMvxAsyncCommand GoPaperlessCommand { get; private set; }
        public IMvxAsyncCommand NoThanksCommand { get; private set; }

        private readonly IStatementMediator _statementMediator;
        private readonly IAccountMediator _accountMediator;

        public AddAccountPaperlessViewModel(IStatementMediator statementMediator, IAccountMediator accountMediator)
        {
            _statementMediator = statementMediator;
            _accountMediator = accountMediator;
            GoPaperlessCommand = new MvxAsyncCommand(OnGoPaperlessSelectedAsync);
            NoThanksCommand = new MvxAsyncCommand(OnNoThanksSelectedAsync);
        }

        public override void Prepare(List<string> parameter)
        {
            _accountNumbers = parameter;
        }

        protected override string TitleLocalizationResource => nameof(AppResources.addAccount_paperless_title);

        public override void SendAnalytics()
        {
        }

        private async Task OnGoPaperlessSelectedAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            // Each account number becomes a model with ToggleState true, so all of them are asked
            // to turn paperless on in a single call. Only a response whose Status is exactly
            // "Success" counts as enrolled; a null response or any other status shows the
            // not-enrolled message.
            PaperlessUpdateResponse paperlessUpdateResponse = await _statementMediator
                .SetMultiplePaperlessEnrollment(_accountNumbers.Select((accountNumber) => new PaperlessEnrollmentModel
                    {
                        AccountNumberString = accountNumber,
                        ToggleState = true
                    }).ToList(), true);

            // The update response is shown before this screen closes, whether the update succeeded
            // or not.
            await UserDialogs.Instance.AlertAsync(paperlessUpdateResponse?.Status == "Success" ? AppResources.Paperless_Enrolled : AppResources.Paperless_NotEnrolled, AppResources.addAccount_paperless_title);

            // Closes with true once the alert is dismissed, whatever status was shown.
            await NavigationService.Close(this, true);
        }

        private async Task OnNoThanksSelectedAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            // Declining the confirmation leaves the screen open, and IsBusy is cleared afterwards
            // either way so the buttons respond again.
            bool confirm = await UserDialogs.Instance.ConfirmAsync(AppResources.addAccount_paperless_decline_message, AppResources.addAccount_paperless_title);

            if (confirm)
            {
                await NavigationService.Close(this, true);
            }

            IsBusy = false;
        }
    }
}
