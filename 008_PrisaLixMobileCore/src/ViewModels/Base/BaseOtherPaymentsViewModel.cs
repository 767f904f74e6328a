using PrisaLix.Mobile.Api.Models.Response;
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
            get => _steps ?? (_steps = new ProcessList(Title, GetSteps(), GetThingsToKnow()));
            set => _steps = value;
        }

        #endregion

        #region Methods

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
