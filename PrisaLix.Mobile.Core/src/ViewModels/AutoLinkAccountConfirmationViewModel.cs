/*
 * Confirms linking a user's accounts. Prepare receives the accounts in question and calls the
 * service's AutoPaperlessEnrollment. Depending on the unlinked accounts it returns, it then either
 * shows a cancel button or adds a masked-email link for the first account. The body text switches
 * to an e-mail template once enrollment data is assigned, and the cancel text appears only after
 * the cancel button is turned on; both setters raise the matching property change. Confirming
 * closes the screen with a Success result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Models;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AutoLinkAccountConfirmationViewModel : CancelConfirmViewModel<List<Api.Models.Response.Account>, AutoLinkAccountConfirmationCloseType>
    {
        private readonly IAutoLinkService _autoLinkService;
        private readonly IStatementMediator _statementMediator;

        public AutoLinkAccountConfirmationViewModel(IAutoLinkService autoLinkService, IStatementMediator statementMediator)
        {
            _autoLinkService = autoLinkService;
            _statementMediator = statementMediator;
        }

        private AutoLinkPaperlessEnrollmentData _autoLinkPaperlessEnrollmentData;
        private bool _showCancelButton;
        
        public IMvxAsyncCommand HandleCloseCommand { get; } = new MvxAsyncCommand(async () => { });
        
        /// <summary>
        /// Write-only; assigning it re-raises BodyText so the view picks up the e-mail template.
        /// </summary>
        public AutoLinkPaperlessEnrollmentData AutoLinkPaperlessEnrollmentData
        {
            set
            {
                _autoLinkPaperlessEnrollmentData = value;
                RaisePropertyChanged(() => BodyText);
            }
        }
        
        private bool _acceptedPaperlessAutoPaySelection;

        /// <summary>
        /// Whether the paperless and auto-pay choice is accepted (its section open).
        /// </summary>
        public bool AcceptedPaperlessAutoPaySelection
        {
            get => _acceptedPaperlessAutoPaySelection;
            set => SetProperty(ref _acceptedPaperlessAutoPaySelection, value);
        }

        public bool ShowCancelButton
        {
            get => _showCancelButton;
            // Setting it re-raises CancelButtonText, which is empty while this flag is false.
            set
            {
                _showCancelButton = value;
                 RaisePropertyChanged(() => CancelButtonText);
            }
    
        }

        /// <summary>
        /// With enrollment data, the template receives the e-mail address, Next and Total as
        /// arguments 0, 1 and 2; without it, the plain body text is used.
        /// </summary>
        public sealed override string BodyText => _autoLinkPaperlessEnrollmentData == null ?
            AutoLinkAccountConfirmationLocalization.BodyText :
            string.Format(AutoLinkAccountConfirmationLocalization.BodyWithEmailText, 
                _autoLinkPaperlessEnrollmentData.EmailAddress, _autoLinkPaperlessEnrollmentData.Next, _autoLinkPaperlessEnrollmentData.Total);

        /// <summary>
        /// The cancel button has no text while ShowCancelButton is off.
        /// </summary>
        public sealed override string CancelButtonText => _showCancelButton ? 
            AutoLinkAccountConfirmationLocalization.CancelNoButton : 
            string.Empty;
        
        public sealed override string ConfirmButtonText => AutoLinkAccountConfirmationLocalization.ConfirmYesButton;

        /// <summary>
        /// Runs as async void, so only handled HTTP errors and API errors are reported here; any other
        /// exception escapes to the synchronization context.
        /// </summary>
        public sealed override async void Prepare(List<Api.Models.Response.Account> parameter)
        {
            try
            {
                var response = await _autoLinkService.AutoPaperlessEnrollment();
                // An empty unlinked list skips all of the work below, so the cancel button stays
                // hidden.
                if (response.UnlinkedAccounts.Count > 0)
                {
                    // True when the number of any unlinked account equals the number of one of the
                    // passed accounts.
                    var selectAction = response.UnlinkedAccounts.Any(x =>
                        parameter.Exists(params1 => params1.AccountNumber == x.AccountNumber));
                    // No match: the user gets the option to decline.
                    if (selectAction == false)
                    {
                        ShowCancelButton = true;
                    }
                    else
                    {
                        // This branch runs only after a match, so the passed list has at least one
                        // item here. The masked record must match both the first account's loan id
                        // string and its SSN last four digits.
                        var accountMaskedInfo = response.AccountMaskedInfo.Find(x =>
                            x.LoanId == parameter.FirstOrDefault()?.AccountNumberString &&
                            x.SsnLast4 == parameter.FirstOrDefault()?.SsnLast4);
                        // If no record matches, no link is added.
                        if (accountMaskedInfo != null)
                        {
                            await _autoLinkService.AddLink("maskedEmail", accountMaskedInfo.LoanId, string.Empty, accountMaskedInfo.AutoLinkType, accountMaskedInfo.MaskLevel);
                        }
                    }
                }
            }
            catch (Api.Exceptions.HandledHttpRequestException ex)
            {
                // Handled HTTP and API errors are logged, and the screen keeps whatever was
                // prepared before the failure.
                LogErrorException(ex);
            }
            catch (Api.Exceptions.APIException ex)
            {
                LogErrorException(ex);
            }
        }

        protected sealed override string TitleLocalizationResource => nameof(AutoLinkAccountConfirmationLocalization.TitleText);

        protected sealed override Task OnConfirm() => NavigationService.Close(this, AutoLinkAccountConfirmationCloseType.Success);
        public sealed override void SendAnalytics()
        {
        }
    }
}
