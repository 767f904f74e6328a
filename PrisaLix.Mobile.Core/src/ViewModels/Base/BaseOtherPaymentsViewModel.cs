using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Interfaces.Services;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Base for screens that explain another payment method. The concrete screen supplies the page
    /// name, steps title, steps and things to know.
    /// </summary>
    public abstract class BaseOtherPaymentsViewModel : BaseViewModel<Account>
    {
        #region Fields

        private protected Account _account;

        ProcessList _steps;

        #endregion

        #region Properties

        protected abstract string AnalyticsPageName { get; }

        protected abstract string StepsTitle { get; }

        protected abstract StepsList GetSteps();

        protected abstract ThingsToKnowList GetThingsToKnow();

        public ProcessList Steps
        {
            get => _steps ?? (_steps = ShownTexts(new ProcessList(Title, GetSteps(), GetThingsToKnow())));
            set => _steps = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The texts as the screen shows them: each "@@" break starts a new line, and the brace
        /// tokens are filled: the number account holders call, and the market, the account
        /// holder's city and state.
        /// </summary>
        private ProcessList ShownTexts(ProcessList steps)
        {
            foreach (var step in steps.Where(step => step.Info != null))
            {
                step.Info = step.Info.Replace("@@", "\n")
                    .Replace("{AccountHoldersPhoneNumber}", ContactDetails.ClientServicesNumberDisplay)
                    .Replace("{MarketName}", $"{_account?.ContactInfo?.City}, {_account?.ContactInfo?.State}");
            }

            return steps;
        }

        /// <summary>
        /// The block of a cash or card payment: the loan's number, the amount due to send, the
        /// payee and, where the agent needs it, the code city.
        /// </summary>
        protected ProcessListCellItem CashPaymentBlock(string codeCity = null) => new ProcessListCellItem
        {
            CashPaymentDetails = new ProcessCashPaymentDetails
            {
                AccountHeader = TextConstants.Text_AccountNumberHeading,
                AccountNumber = _account.AccountNumber,
                SendAmountHeader = TextConstants.Text_SendAmountHeader,
                SendAmount = _account.TotalAmountDue,
                PayToHeader = TextConstants.Text_PayToHeader,
                PayTo = _account.AccountType == AccountType.Lease ? TextConstants.Text_CompanyNameLease : TextConstants.Text_CompanyName,
                CodeCityHeader = codeCity == null ? null : TextConstants.Text_CodeCityHeader,
                CodeCity = codeCity
            }
        };

        /// <summary>
        /// Sealed, so every such screen keeps the account it was opened with.
        /// </summary>
        public sealed override void Prepare(Account account)
        {
            _account = account;
        }

        #endregion

        #region Overrides

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackState(AnalyticsPageName, null);
        }

        #endregion
    }
}
