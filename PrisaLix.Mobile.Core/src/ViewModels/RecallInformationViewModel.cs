using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Screen shown before the recall pages, opened with the account whose vehicle they concern and
    /// closing with a bool result.
    /// </summary>
    public sealed class RecallInformationViewModel : BaseViewModel<Account, bool>
    {
        #region Fields

        /// <summary>
        /// Set both by Prepare and by the property setter, so whichever runs last wins.
        /// </summary>
        private Account _selectedAccount;

        #endregion

        #region Public Properties

        /// <summary>
        /// Selected account
        /// </summary>
        /// <value>The selected account.</value>
        public Account SelectedAccount { private get => _selectedAccount; set => _selectedAccount = value; }

        /// <summary>
        /// Recall button text
        /// </summary>
        public string RecallButtonText => CommonResources.RecallInformation_View_RecallButton_Title;

        /// <summary>
        /// First Recall information text
        /// </summary>
        public string RecallInformationBullet1 => CommonResources.RecallInformation_Bullet1;

        /// <summary>
        /// Second Recall information text
        /// </summary>
        public string RecallInformationBullet2 => CommonResources.RecallInformation_Bullet2;

        /// <summary>
        /// Shows the recalls page in a web view
        /// </summary>
        public IMvxAsyncCommand ShowRecallsInWebViewCommand { get; private set; }

        /// <summary>
        /// Exits Recall Information View
        /// </summary>
        public IMvxAsyncCommand ExitRecallInformationCommand { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// The recall page is asked for, or the notice is left, by closing with true or false.
        /// </summary>
        public RecallInformationViewModel()
        {
            ShowRecallsInWebViewCommand = new MvxAsyncCommand(() => NavigationService.Close(this, true));
            ExitRecallInformationCommand = new MvxAsyncCommand(() => NavigationService.Close(this, false));
        }

        /// <summary>
        /// Only stores the account; a null parameter leaves the screen with no account.
        /// </summary>
        public sealed override void Prepare(Account parameter) => _selectedAccount = parameter;

        #endregion

        #region Base Abstract

        #region Protected Properties

        protected sealed override string TitleLocalizationResource => nameof(CommonResources.RecallInformation_Title);

        #endregion

        #region Public Methods

        /// <summary>
        /// Records a page view each time the base class calls this.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(Resources.AnalyticsConstants.Pages.PAGE_VIEW_RECALLS_INFORMATION);
        }

        #endregion

        #endregion

        public string ExitButtonText => Resources.CommonResources.RecallInformation_ExitButtonText;

        /// <summary>
        /// The two choices of the screen, kept in each button's tag.
        /// </summary>
        public enum RecallInformationOption
        {
            RecallSite,
            Exit
        }
    }
}
