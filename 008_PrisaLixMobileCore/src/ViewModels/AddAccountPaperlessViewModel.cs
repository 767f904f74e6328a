using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Offers paperless statements for the given account numbers and returns true whenever the user
    /// finishes either way.
    /// </summary>
    public sealed class AddAccountPaperlessViewModel
        : BaseViewModel<List<string>, bool>
    {
        List<string> _accountNumbers;

        public string PaperlessMessage => AppResources.addAccount_paperless_message;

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
            // The list is kept by reference; a null list fails when enrollment builds its request.
            _accountNumbers = parameter;
        }

        protected override string TitleLocalizationResource => AppResources.addAccount_paperless_title;

        public override void SendAnalytics()
        {
        }

        private async Task OnGoPaperlessSelectedAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            // Each account number becomes one enrollment entry with paperless turned on, so
            // duplicate numbers are sent twice.
            PaperlessUpdateResponse paperlessUpdateResponse = await _accountMediator
                .UpdateAccountPaperless(new PaperlessUpdateRequest
                {
                    PaperlessEnrollments = _accountNumbers.Select((accountNumber) => new PaperlessEnrollmentModel
                    {
                        AccountNumber = accountNumber,
                        IsPaperlessUser = true
                    }).ToList()
                });

            // The update response is shown on the next screen before this one closes, whether the
            // update succeeded or not.
            await ViewModelNavigationService.Navigate<PaperlessViewModel, GoPaperlessResult>(this, 
                new GoPaperlessResult
                {
                    AccountUpdateResponse = paperlessUpdateResponse
                });

            // IsBusy stays set on this path because the screen closes.
            ResultData = true;
            await Close();
        }

        private async Task OnNoThanksSelectedAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            // Asks the user to confirm declining; only a true answer closes the screen.
            bool confirm = await ViewModelNavigationService.Navigate<bool>(this);

            if (confirm)
            {
                ResultData = true;
                await Close();
            }

            // Cleared only when the user backs out of declining, so the choice can be made again.
            IsBusy = false;
        }
    }
}
