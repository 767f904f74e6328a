/*
 * Shows a payoff quote for an account and lets the user open a payoff form. Prepare stores the
 * account and the quote it carries, then builds ThingsToKnow from the quote's lien code. The text
 * properties fill localized format strings with account, vehicle and quote fields.
 * PayoffFormCommand fetches the quote again, saves a notification body on the device under the
 * PayoffFormBody setting, and then opens the given link in a web view. Prepare must run before the
 * text properties are read: PayoffAmount and PrintQuoteCopy read the quote without a null check,
 * while Prepare and SendAnalytics allow a null quote.
 */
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
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using Acr.UserDialogs;
using MvvmCross.Commands;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Shows a payoff quote for one account. SelectedAccount and PayoffQuote are write-only, so
    /// views read the derived strings and the things to know rather than the raw objects.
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
        /// N2 gives two decimals with group separators, so 15234.5 shows as 15,234.50 under en-US.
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
        /// A joint account uses CobFirstName; otherwise this is the contact's first name, or null
        /// when there is no contact info.
        /// </summary>
        public string AccountHolder => _selectedAccount.IsJointAccount
            ? _selectedAccount.CobFirstName
            : _selectedAccount.ContactInfo?.AccountFirstName;

        /// <summary>
        /// The resource text is a format string filled with AccountHolder.
        /// </summary>
        public string InstructionsHeader =>
            string.Format(GetTextFromResource("PayoffQuoteInstructionHeaderTextResource"), AccountHolder);

        /// <summary>
        /// Year, make and model fill the resource format in that order.
        /// </summary>
        public string RegularMailCopy =>
            string.Format(GetTextFromResource("PayoffQuoteRegularCopyTextResource"),
                _selectedAccount.Vehicle.VehicleYear, _selectedAccount.Vehicle.VehicleMake,
                _selectedAccount.Vehicle.VehicleModel);

        public string OvernightMailCopy => GetTextFromResource("PayoffQuoteOvernightCopyTextResource");

        public string PrintQuoteCopy => string.Format(GetTextFromResource("PayoffQuotePrintCopyTextResource"),
            _payoffQuote.PayoffDate);

        /// <summary>
        /// Setting this raises no change notification, so a rebuilt list reaches the view only when
        /// it is read again.
        /// </summary>
        public ProcessList ThingsToKnow
        {
            get => _thingsToKnow;
            set => _thingsToKnow = value;
        }

        public IMvxCommand<string> PayoffFormCommand { get; }

        #endregion

        #region overrides

        public override sealed void SendAnalytics()
        {
            // A null quote logs its lien code as an empty string.
            AnalyticsService.TrackEvent(GetType().Name, $"{_selectedAccount.BranchNumber}", $"{_payoffQuote?.LienCode}");
        }

        public override sealed void Prepare(Account selectedAccount)
        {
            SelectedAccount = selectedAccount;
            PayoffQuote = selectedAccount.PayoffQuote;
            // The quote may be null here, and a null lien code leaves only the two base items.
            LienCodeNotification(_payoffQuote?.LienCode);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Fetches the quote and stores the request body on the device, then always opens the payoff
        /// form. Navigation sits after finally, so it also runs when the fetch
        /// fails.
        /// </summary>
        private async void PayoffFormCommandHandler(string url)
        {
            // An empty or whitespace link ends the handler before any loading indicator, fetch or
            // navigation.
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            try
            {
                UserDialogs.Instance.ShowLoading();
                // The fresh quote replaces the stored one through the setter, so the body below
                // and later reads of PayoffAmount and PrintQuoteCopy use it.
                PayoffQuote = await _accountMediator.GetPayoffQuoteAsync(_selectedAccount.AccountNumber.ToString());
                // The body is built from the refreshed quote, so a failed fetch skips saving it.
                var body = new PayoffButtonNotification
                {
                    AccountNumber = _selectedAccount.AccountNumber,
                    AccountName = _selectedAccount.Vehicle?.DisplayTitle,
                    BranchId = _selectedAccount.BranchNumber,
                    PayoffDate = _payoffQuote.PayoffDate,
                    PayoffAmount = _payoffQuote.PayoffAmount,
                    DateAndTimeToPerform = DateTime.Now.ToLocalTime(),
                    ApplicationName = GetTextFromResource("App2PayoffTitleTextResource"),
                    ApplicationUrl = url,
                    CompanyName = _selectedAccount.BranchNumber
                };

                // Saved under the PayoffFormBody setting name; a failure here is handled like a
                // failed fetch.
                _deviceHelper.PersistObject(MemberSettings.PayoffFormBody.ToString(), body);
            }
            catch (Exception ex)
            {
                // A toast is shown only for a non-empty message, but every error is sent to
                // analytics.
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    _deviceHelper.DisplayToastAlert(ex.Message);
                }

                AnalyticsService.TrackError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the loading indicator shown in the try block
                // is always hidden.
                UserDialogs.Instance.HideLoading();
            }

            await NavigationService.Navigate<WebViewModel, WebViewParameter>(new WebViewParameter(Title, url));
        }

        /// <summary>
        /// Rebuilds ThingsToKnow for the lien code. Codes not listed (or none) keep only the two
        /// base items from the first call.
        /// </summary>
        private void LienCodeNotification(LienCodes? lienCode)
        {
            // Each branch calls a setup method that rebuilds the list again, so no item is added
            // twice. For example, Lease ends with four items, NonDirectSaleStateLease with three
            // and Retail with two.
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

        private void SetupThingsToKnow()
        {
            // A new list replaces the old one, so items do not pile up across calls.
            ThingsToKnow = new ProcessList();
            _thingsToKnow.Add(new ProcessListCellItem(GetTextFromResource("PayoffQuoteContinueDrivingTextResource")));
            _thingsToKnow.Add(new ProcessListCellItem(GetTextFromResource("PayoffQuoteResellVehicleTextResource")));
        }

        private void SetupRetailThingsToKnow()
        {
            SetupThingsToKnow();
        }

        private void SetupNonDirectSaleStateLeaseThingsToKnow()
        {
            SetupThingsToKnow();
            _thingsToKnow.Add(new ProcessListCellItem(GetTextFromResource("PayoffQuoteAnnualMileageLimitTextResource")));
        }

        private void SetupLeaseThingsToKnow()
        {
            SetupThingsToKnow();
            _thingsToKnow.Add(new ProcessListCellItem(GetTextFromResource("PayoffQuoteAnnualMileageLimitTextResource")));
            _thingsToKnow.Add(new ProcessListCellItem(GetTextFromResource("PayoffQuoteWearAndTearTextResource")));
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
            // Binds the command to the handler, which checks the link itself.
            PayoffFormCommand = new MvxCommand<string>(PayoffFormCommandHandler);
        }

        #endregion
    }
}
