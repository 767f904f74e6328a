/*
 * Backs the home screen's go-paperless promo: a visibility flag, localized texts looked up on each
 * read, a bindable command, and an analytics event tagged with the account's loan number.
 */
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Net.Http;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class PaperlessPromo : BaseNotifyPropertyChanged
    {
        #region Private Members

        private readonly Account _account;

        /// <summary>
        /// Both services are resolved from the MvvmCross container at construction; the private
        /// properties below resolve again only if a field is null.
        /// </summary>
        private IAnalyticsService _analyticsService = Mvx.Resolve<IAnalyticsService>();

        private IMvxNavigationService _navigationService = Mvx.Resolve<IMvxNavigationService>();

        private bool _visible;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// The account is kept only to supply the loan number for analytics.
        /// </summary>
        public PaperlessPromo(Account account) => _account = account;

        #endregion Constructor

        #region Public Properties

        public bool Visible { get => _visible; set => SetProperty(ref _visible, value); }

        /// <summary>
        /// Each read calls Utility.GetResourceValue again; nothing is cached.
        /// </summary>
        public string GoPaperlessText => Utility.GetResourceValue(AppResources.PaperlessGoPaperless);

        public string ReduceClutterText => Utility.GetResourceValue(AppResources.PaperlessReduceClutter);

        public string GetStartedText => Utility.GetResourceValue(AppResources.PaperlessGetStarted);

        public IMvxAsyncCommand GoPaperlessCommand { set; get; }

        #endregion Public Properties

        #region Private Properties

        private IAnalyticsService AnalyticsService => _analyticsService ?? (_analyticsService = Mvx.Resolve<IAnalyticsService>());

        private IMvxNavigationService NavigationService => _navigationService ?? (_navigationService = Mvx.Resolve<IMvxNavigationService>());

        #endregion Private Properties

        #region Private Methods

        /// <summary>
        /// Sends the go-paperless event with, in order, the Loan_Number key and the account number
        /// text, then the screen key and the home screen value.
        /// </summary>
        private void TrackAnalytics() => AnalyticsService.TrackEvent(AnalyticsEvents.Home.GotoPaperless,
                                                                        "Loan_Number",
                                                                        _account.AccountNumberString,
                                                                        AnalyticsEventParameters.Screen,
                                                                        AnalyticsEvents.Home.HomeScreen);

        #endregion Private Methods
    }
}
