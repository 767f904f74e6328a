using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Collections.Generic;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Screen that turns on paperless statements for the account passed to Prepare; Prepare must
    /// run before enablePaperless, which reads _account.
    /// </summary>
    public sealed class PaperlessViewModel : CancelConfirmViewModel<Account>
    {
        readonly IAccountMediator AccountMediator;
        readonly IStatementMediator StatementMediator;

        public PaperlessViewModel(IAccountMediator accountMediator, IStatementMediator statementMediator)
        {
            AccountMediator = accountMediator;
            StatementMediator = statementMediator;
        }

        Account _account;
        string AccountNumber;

        public string BodyCopy => Copy.PaperlessBodyCopy;
        public override sealed string ConfirmButtonText => Copy.EnablePaperless;
        public override sealed string CancelButtonText => Copy.CancelButtonText;
        protected override sealed string TitleLocalizationResource => Constants.TitleLocalizationKeys.Paperless;

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task enablePaperless()
        {
            // IsBusy is only cleared on the normal path; if SetMultiplePaperlessEnrollment or the mediator
            // call throws, the screen stays busy.
            IsBusy = true;

            PaperlessUpdateResponse response = await StatementMediator.SetMultiplePaperlessEnrollment(
                new[] { new PaperlessEnrollmentModel { AccountNumberString = _account.AccountNumber.ToString(), ToggleState = true } },
                true
            );

            bool isSuccessful = await HandleResponse(response);

            if (isSuccessful)
            {
                // The local paperless flag is updated only after the server reports success, so a
                // failed request leaves cached state unchanged.
                await StatementMediator.ToggleAccountPaperlessStatus(_account.AccountNumber, true);

                // Lets the dashboard command re-check whether it can run now that the account
                // state has changed.
                GoBackToDashboardCommand.RaiseCanExecuteChanged();
            }

            IsBusy = false;
        }

        async Task checkStatusAndNavigateBack()
        {
            // The page type name and the account are handed to the acknowledgement page; the
            // screen closes only when it returns true.
            bool checkStatus = await GoToAcknowledgementPage(GetType().Name, NavigationParameter.For(_account));
            if (checkStatus)
            {
                await CloseCommand.ExecuteAsync();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SendAnalytics()
        {
            Analytics.TrackPageView(
                Bootstrap.MobileAppPages.Paperless,
                new Dictionary<string, string>
                {
                    { "Module", Bootstrap.ModuleIdentifier }
                });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Prepare(Account parameter)
        {
            _account = parameter;

            AccountNumber = _account.AccountNumber;
        }
    }
}
