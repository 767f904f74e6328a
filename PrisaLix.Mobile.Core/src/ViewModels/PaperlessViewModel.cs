/*
 * Offers to switch one account to paperless statements. Prepare stores the account passed in, and
 * every later step reads it. On confirm, OnConfirm enrolls the account through the statement
 * mediator and checks the response status. When enrollment succeeds it also records the new
 * status, then it shows an acknowledgement alert and leaves through the inherited cancel command.
 * The body, button and title texts come from resources and fill the confirm/cancel base screen.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using MvvmCross.Commands;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Resources;
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class PaperlessViewModel : CancelConfirmViewModel<Account>
    {
        readonly IAccountMediator AccountMediator;
        readonly IStatementMediator StatementMediator;

        public PaperlessViewModel(IAccountMediator accountMediator, IStatementMediator statementMediator)
        {
            AccountMediator = accountMediator;
            StatementMediator = statementMediator;
            // Closes this screen and hands true back as the navigation result.
            GoBackToDashboardCommand = new MvxAsyncCommand(() => NavigationService.Close(this, true));
        }

        Account _account;
        long AccountNumber;

        public IMvxAsyncCommand GoBackToDashboardCommand { get; }

        public override sealed string BodyText => AppResources.PaperlessReduceClutter;
        public override sealed string ConfirmButtonText => AppResources.PaperlessGoPaperless;
        public override sealed string CancelButtonText => Constants.TextConstants.Alert_Button_Cancel;
        protected override sealed string TitleLocalizationResource => nameof(Constants.TextConstants.PageTitles_Paperless);

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task enablePaperless()
        {
            // IsBusy is only cleared on the normal path; if SetMultiplePaperlessEnrollment or the mediator
            // call throws, the screen stays busy.
            IsBusy = true;

            // Sends a one-item batch holding the account number as text with the toggle set on.
            PaperlessUpdateResponse response = await StatementMediator.SetMultiplePaperlessEnrollment(
                new[] { new PaperlessEnrollmentModel { AccountNumberString = _account.AccountNumber.ToString(), ToggleState = true } },
                true
            );

            bool isSuccessful = await HandleResponse(response);

            if (isSuccessful)
            {
                // Only when the status is exactly "Success" is the account's paperless status
                // switched on through the mediator.
                await StatementMediator.ToggleAccountPaperlessStatus(_account.AccountNumber, true);

                // Lets bound controls query the command again. It was built without a condition,
                // so it stays enabled either way.
                GoBackToDashboardCommand.RaiseCanExecuteChanged();
            }

            IsBusy = false;
        }

        async Task checkStatusAndNavigateBack()
        {
            // Runs whether or not enrollment succeeded. The alert text follows the account's
            // EBillEnroll flag as it stands at that moment.
            bool checkStatus = await GoToAcknowledgementPage(GetType().Name, _account);
            if (checkStatus)
            {
                // Leaves through the base class's cancel command once the alert has been
                // dismissed.
                await CancelCommand.ExecuteAsync();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(AnalyticsConstants.Pages.PAGE_VIEW_PAPERLESS);
        }

        /// <summary>
        /// Confirm turns paperless on, then acknowledges the change and goes back.
        /// </summary>
        protected override async Task OnConfirm()
        {
            await enablePaperless();
            // Runs strictly after enrollment has finished, so the alert and the navigation come
            // only once the request and any status update are done.
            await checkStatusAndNavigateBack();
        }

        /// <summary>
        /// Tells the user the account now gets paperless statements (or not); true once read.
        /// </summary>
        async Task<bool> GoToAcknowledgementPage(string pageName, Account account)
        {
            // GetType().Name is always PaperlessViewModel here because the class is sealed, so the
            // alert title is the page Title rather than the passed name.
            await UserDialogs.Instance.AlertAsync(account.EBillEnroll ? AppResources.Paperless_Enrolled : AppResources.Paperless_NotEnrolled, pageName == nameof(PaperlessViewModel) ? Title : pageName);
            return true;
        }

        /// <summary>
        /// Success when the server reports it for every account sent.
        /// </summary>
        Task<bool> HandleResponse(PaperlessUpdateResponse response) => Task.FromResult(response?.Status == "Success");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Prepare(Account parameter)
        {
            _account = parameter;

            // Stores the account for the confirm flow. Prepare must run before OnConfirm, which
            // reads _account.
            AccountNumber = _account.AccountNumber;
        }
    }
}
