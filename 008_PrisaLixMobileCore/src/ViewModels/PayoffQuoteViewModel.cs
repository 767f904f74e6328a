#region Using Directives

using System;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Shows a payoff quote for one account. SelectedAccount, PayoffQuote and ThingsToKnow are
    /// write-only, so views read the derived strings rather than the raw objects.
    /// </summary>
    public sealed class PayoffQuoteViewModel : BaseViewModel<Account>
    {
        #region Fields

        private readonly IAccountMediator _accountMediator;
        private readonly IDeviceHelper _deviceHelper;

        private PayoffQuote _payoffQuote;
        private Account _selectedAccount;

        private ProcessList _thingsToKnow;

        #endregion

        #region Properties

        protected override sealed string TitleLocalizationResource => "PayoffQuotesPageTitle";

        /// <summary>
        /// N2 gives two decimals with group separators, so 12345.5 shows as "12,345.50" in an en-US
        /// culture.
        /// </summary>
        public string PayoffAmount => $"{_payoffQuote.PayoffAmount:N2}";

        public Account SelectedAccount
        {
            set => _selectedAccount = value;
        }

        public PayoffQuote PayoffQuote
        {
            set => _payoffQuote = value;
        }

        /// <summary>
        /// On a joint account the header greets the co-borrower's first name, not the primary's.
        /// </summary>
        public string AccountHolder => _selectedAccount.IsJointAccount
            ? _selectedAccount.CobFirstName
            : _selectedAccount.FirstName;

        public string InstructionsHeader =>
            string.Format(GetLocalizedResource("PayoffQuoteInstructionHeaderTextResource"), AccountHolder);

        public string RegularMailCopy =>
            string.Format(GetLocalizedResource("PayoffQuoteRegularCopyTextResource"),
                _selectedAccount.Vehicle.ModelYear, _selectedAccount.Vehicle.Make,
                _selectedAccount.Vehicle.Model);

        public string OvernightMailCopy => GetLocalizedResource("PayoffQuoteOvernightCopyTextResource");

        /// <summary>
        /// Throws if the quote was never assigned, since _payoffQuote has no default.
        /// </summary>
        public string PrintQuoteCopy => string.Format(GetLocalizedResource("PayoffQuotePrintCopyTextResource"),
            _payoffQuote.PayoffDate);

        public ProcessList ThingsToKnow
        {
            set => _thingsToKnow = value;
        }

        public IMvxCommand<string> PayoffFormCommand { get; }

        #endregion

        #region overrides

        /// <summary>
        /// Reads _selectedAccount, so Prepare must have run first.
        /// </summary>
        public override sealed void SendAnalytics()
        {
            Analytics.SendEvent(GetType().Name, _selectedAccount.BranchNumber, _selectedAccount.LienCode);
        }

        public override sealed void Prepare(Account selectedAccount)
        {
            SelectedAccount = selectedAccount;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Stores the request body and any changed dynamic content on the device, then always opens
        /// the payoff form frame. Navigation sits after finally, so it also runs when the fetch
        /// fails.
        /// </summary>
        private async void PayoffFormCommandHandler(string url)
        {
            // A blank URL ends the handler before any loading indicator, storage or navigation.
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            try
            {
                UserDialogs.ShowLoading();
                // The stored token is sent with the request. New content is persisted only when
                // the returned token differs, which avoids rewriting unchanged data.
                var lastUpdatedToken =
                    _deviceHelper.Get(MemberSettings.ShouldRefreshPayoffFormResponse.ToString(), string.Empty);
                var payoffButtonDynamic = await _accountMediator.GetPayoffButton(_selectedAccount.AccountNumber,
                    lastUpdatedToken, LanguagePreference);
                var payoffButton = payoffButtonDynamic.Data;
                var body = new PayoffButtonNotification
                {
                    AccountNumber = _selectedAccount.AccountNumber,
                    AccountName = _selectedAccount.VehicleDisplayName,
                    BranchId = _selectedAccount.BranchNumber,
                    PayoffDate = _payoffQuote.PayoffDate,
                    PayoffAmount = _payoffQuote.PayoffAmount,
                    DateAndTimeToPerform = DateTime.Now.ToLocalTime(),
                    ApplicationName = Resx.GetString(
                        payoffButton?.Header.AppName ?? "App2PayoffTitleTextResource"),
                    ApplicationType = payoffButton?.Header.UnitType,
                    ApplicationUrl = url,
                    CompanyName = _selectedAccount.BranchNumber
                };

                // The body is persisted before the content check, so it is stored even when the
                // content is unchanged.
                _deviceHelper.PersistObject(MemberSettings.PayoffFormBody.ToString(), body);

                if (lastUpdatedToken != payoffButtonDynamic.LastUpdatedToken)
                {
                    _deviceHelper.PersistObject(MemberSettings.PayoffDynamicContent.ToString(),
                        payoffButtonDynamic.Data);
                }
            }
            catch (Exception ex)
            {
                var errorCode = AccountsErrorCodes.GetPayoffForm;
                var errorMessage = await _accountMediator.HandleException(ex, errorCode);
                // An empty message means no toast, but the exception is still tracked.
                if (!errorMessage.Equals(string.Empty))
                {
                    _deviceHelper.DisplayToastAlert(errorMessage);
                }

                ex.Track(errorCode, _selectedAccount.VehicleIdentificationNumber);
            }
            finally
            {
                UserDialogs.HideLoading();
            }

            await AccountNavigator.NavigateToAppFrame(AppFrames.PayoffQuoteFormApp.ToString(),
                AccountFlow.PayoffForm, MvxMessengerHub);
        }

        /// <summary>
        /// Rebuilds ThingsToKnow for the lien code. Codes not listed keep only the two base items
        /// from the first call.
        /// </summary>
        private void LienCodeNotification(LienCodes lienCode)
        {
            SetupThingsToKnow();

            switch (lienCode)
            {
                case LienCodes.Retail:
                case LienCodes.PaidInFull:
                    SetupRetailThingsToKnow();
                    break;
                case LienCodes.NonDirectSaleStateLease:
                    SetupNonDirectSaleStateLeaseThingsToKnow();
                    break;
                case LienCodes.Lease:
                case LienCodes.BuyOut:
                case LienCodes.ThirdParty:
                case LienCodes.Exempt:
                    SetupLeaseThingsToKnow();
                    break;
            }
        }

        /// <summary>
        /// Replaces the list with a new ordered one holding the two items every lien code shows.
        /// Callers append their extra items after this.
        /// </summary>
        private void SetupThingsToKnow()
        {
            ThingsToKnow = Resx.CreateOrderedList();
            _thingsToKnow.Add(Resx.GetString("PayoffQuoteContinueDrivingTextResource"));
            _thingsToKnow.Add(Resx.GetString("PayoffQuoteResellVehicleTextResource"));
        }

        private void SetupRetailThingsToKnow()
        {
            SetupThingsToKnow();
        }

        private void SetupNonDirectSaleStateLeaseThingsToKnow()
        {
            SetupThingsToKnow();
            _thingsToKnow.Add(Resx.GetString("PayoffQuoteAnnualMileageLimitTextResource"));
        }

        /// <summary>
        /// Lease-type codes show the base items, then mileage, then wear and tear, in that order.
        /// </summary>
        private void SetupLeaseThingsToKnow()
        {
            SetupThingsToKnow();
            _thingsToKnow.Add(Resx.GetString("PayoffQuoteAnnualMileageLimitTextResource"));
            _thingsToKnow.Add(Resx.GetString("PayoffQuoteWearAndTearTextResource"));
        }

        #endregion
        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public PayoffQuoteViewModel(IAccountMediator accountMediator, IDeviceHelper deviceHelper)
        {
            _accountMediator = accountMediator;
            _deviceHelper = deviceHelper;
            PayoffFormCommand = new MvxCommand<string>(PayoffFormCommandHandler);
        }

        #endregion
    }
}
