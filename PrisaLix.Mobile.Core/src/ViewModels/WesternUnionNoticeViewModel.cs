/*
 * Shows a notice before a debit payment or before managing debit cards, and closes with a result
 * once the user continues. Prepare must run first: it copies the parameter's flags, picks texts
 * for the chosen flow and creates both commands. Continuing closes at once unless the data store
 * reports a pending public-terminals error. In that case the account's email is first validated
 * through the validation API and the flag is cleared. The data store also supplies the account
 * used for that request.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class WesternUnionNoticeViewModel
        : BaseViewModel<WesterUnionNoticeParameter, WesterUnionNoticeResultParameter>
    {
        /// <summary>
        /// Source of the current account and of the public-terminals error flag that the commands
        /// read and clear.
        /// </summary>
        private IDataStore _dataStore;

        public WesternUnionNoticeViewModel(IDataStore dataStore)
        {
            _dataStore = dataStore;
        }

        private bool _isDebitFeeVisible;

        /// <summary>
        /// The account the notice is shown for: the one the data store holds.
        /// </summary>
        private Api.Enums.ProductType ProductType => _dataStore.GetAccount().ProductType;

        /// <summary>
        /// Read from the data store on every access, like ProductType.
        /// </summary>
        private string AccountNumber => _dataStore.GetAccount().AccountNumberString;
        private bool _isForManageDebitCards;
        /// <summary>
        /// Taken from the parameter in Prepare; the hide-notice alert may write its Value.
        /// </summary>
        private InputValidatableObject<bool> _hideNoticeNextTime;

        public bool IsDebitFeeVisible { get => _isDebitFeeVisible; set => _isDebitFeeVisible = value; }
        public bool IsForManageDebitCards { get => _isForManageDebitCards; set => _isForManageDebitCards = value; }
        /// <summary>
        /// Always the opposite of IsForManageDebitCards, so exactly one of the two flows applies.
        /// </summary>
        public bool IsForDebitPayment => !_isForManageDebitCards;

        /// <summary>
        /// The notice's texts, set in Prepare for the flow it was opened for.
        /// </summary>
        public WesternUnionNoticeCompletion Completion { get; private set; }

        /// <summary>
        /// A message this long does not fit one line, so the labels wrap instead of truncating.
        /// </summary>
        private const int SinglelineCharacterCount = 40;

        /// <summary>
        /// For example, a 41-character HeaderMessage alone makes this true. Null messages count as
        /// length 0, and a null Completion gives false.
        /// </summary>
        public bool ExceedsSinglelineCharacterCount => Completion != null
            && ((Completion.HeaderMessage?.Length ?? 0) > SinglelineCharacterCount
                || (Completion.PaymentMessage?.Length ?? 0) > SinglelineCharacterCount
                || (Completion.ContinueMessage?.Length ?? 0) > SinglelineCharacterCount);

        public string DontShowMessage => TextConstants.Text_DoNotShowAgainMessage;

        public InputValidatableObject<bool> HideNoticeNextTime
        {
            get { return _hideNoticeNextTime; }
            set { _hideNoticeNextTime = value; }
        }

        #region Commands

        public IMvxCommand ContinueCommand { set; get; }

        /// <summary>
        /// Command to execute when <em> Hide this notice next time </em> checkbox is selected/un-selected.
        /// </summary>
        public IMvxCommand<bool> OnHideNoticeNextTimeCheckedCommand { private set; get; }

        #endregion
        
        public sealed override void Prepare(WesterUnionNoticeParameter parameter)
        {
            IsDebitFeeVisible = parameter.ShowDebitFee;
            HideNoticeNextTime = parameter.HideNoticeNextTime;
            IsForManageDebitCards = parameter.IsForManageDebitCards;
            // The payment line is shown only in the debit-payment flow, and the continue text
            // differs between the two flows.
            Completion = new WesternUnionNoticeCompletion
            {
                Header = TextConstants.Text_DebitProcessingHeader,
                HeaderMessage = TextConstants.Text_DebitTransferFee,
                ShowPayment = IsForDebitPayment,
                PaymentMessage = TextConstants.Text_PaymentDraftedMessage,
                ContinueMessage = IsForDebitPayment ? TextConstants.Text_DebitContinueMessage : TextConstants.Text_DebitContinueManageDebitCardsMessage,
            };

            // Both commands are created here, so they are null until Prepare runs.
            OnHideNoticeNextTimeCheckedCommand = new MvxCommand<bool>(OnHideNoticeChecked);
            ContinueCommand = new MvxCommand(async () =>
            {
                // Picks the path: with no pending error the notice closes immediately, otherwise
                // the email is validated first.
                bool shouldShowPublicTerminalsError = await _dataStore.GetShouldShowPublicTerminalsError();
                bool popPageFlag;

                if (!shouldShowPublicTerminalsError)
                {
                    if (IsForDebitPayment)
                    {
                        (string page, string[] options) = AnalyticsPageView.GetDebitPaymentWarning(AnalyticsAction.Continue);
                        await AnalyticsHelper.TrackPage(page, options);
                        popPageFlag = false;
                    }
                    else
                    {
                        (string page, string[] options) = AnalyticsPageView.GetDebitManageCardWarning(AnalyticsAction.Continue);
                        await AnalyticsHelper.TrackPage(page, options);
                        popPageFlag = true;
                    }
                    
                    // On every path the result's first two arguments are true and false. The third
                    // is true only in the manage-cards flow.
                    await NavigationService.Close(this, new WesterUnionNoticeResultParameter(true, false, popPageFlag));
                    return;
                }

                // Busy covers only the validation call and is cleared before the result is
                // inspected.
                IsBusy = true;

                // The request identifies the account by the data store's product type and account
                // number.
                var result = await ServiceFacade.ValidationApi.ValidateEmail(
                    new AccountValidationRequest(this.ProductType, this.AccountNumber));

                IsBusy = false;

                if (result.Success)
                {
                    // A successful check clears the pending flag, so the next continue skips
                    // validation.
                    await _dataStore.SetShouldShowPublicTerminalsError(false);
                    
                    if (IsForDebitPayment)
                    {
                        (string page, string[] options) = AnalyticsPageView.GetDebitPaymentWarning(AnalyticsAction.Continue);
                        await AnalyticsHelper.TrackPage(page, options);
                        popPageFlag = false;
                    }
                    else
                    {
                        (string page, string[] options) = AnalyticsPageView.GetDebitManageCardWarning(AnalyticsAction.Continue);
                        await AnalyticsHelper.TrackPage(page, options);
                        popPageFlag = true;
                    }

                    await NavigationService.Close(this, new WesterUnionNoticeResultParameter(true, false, popPageFlag));
                    return;
                }

                // On failure the alert is shown on the main thread. Its dismiss action clears the
                // flag, tracks the same event and closes with the same result as the success path,
                // so the user proceeds either way.
                await InvokeOnMainThreadAsync(() =>
                {
                    DialogService.ShowAlert(LocalizableStrings.ErrorTitle, result.ErrorMessage, () =>
                    {
                        _dataStore.SetShouldShowPublicTerminalsError(false);
                        if (IsForDebitPayment)
                        {
                            var (page, options) = AnalyticsPageView.GetDebitPaymentWarning(AnalyticsAction.Continue);
                            AnalyticsHelper.TrackPageShortcut(page, options);
                        }
                        else
                        {
                            var (page, options) = AnalyticsPageView.GetDebitManageCardWarning(AnalyticsAction.Continue);
                            AnalyticsHelper.TrackPageShortcut(page, options);
                        }
                        NavigationService.Close(this, new WesterUnionNoticeResultParameter(true, false, !IsForDebitPayment));
                    });
                });
            });
        }

        protected sealed override string TitleLocalizationResource => nameof(LocalizableStrings.WesternUnionNoticeViewModel_Title);

        private void OnHideNoticeChecked(bool selected)
        {
            // Checking the box first asks for acknowledgement through an alert; unchecking it only
            // records an analytics event.
            if (selected)
            {
                // The Done callback reads the pending-error flag again before touching the
                // checkbox value.
                DialogService.ShowAlert(LocalizableStrings.HideNoticeAlertTitle, 
                    LocalizableStrings.HideNoticeAlertMessage, null, LocalizableStrings.DoneButton, async (result) =>
                {
                    bool shouldShowPublicTerminalsError = await _dataStore.GetShouldShowPublicTerminalsError();
                    // While no public-terminals error is pending the checkbox value is left
                    // unchanged.
                    if (!shouldShowPublicTerminalsError) return;
                    // Always assigns false here, since the false case returned above.
                    _hideNoticeNextTime.Value = !shouldShowPublicTerminalsError;
                    (string page, string[] options) = AnalyticsPageView.GetDebitWarningOption(ToggleState.Off);
                    AnalyticsHelper.TrackPageShortcut(page, options);
                });
            }
            else
            {
                (string page, string[] options) = AnalyticsPageView.GetDebitWarningOption(ToggleState.On);
                AnalyticsHelper.TrackPageShortcut(page, options);
            }
        }
    }
}
