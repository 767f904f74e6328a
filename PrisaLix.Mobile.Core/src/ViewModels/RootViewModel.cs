/*
 * Hosts the app's tab bar. Prepare keeps the parameter, and the show command opens the dashboard,
 * payments, profile and support tabs in that order, passing the parameter to the dashboard only.
 * Each time the view appears, any pending link navigation is processed. The title is a separate
 * property that is set from outside as the selected tab changes.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.Commands;


namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class RootViewModel : BaseViewModel<RootViewModelParameter>
    {
        #region Fields

        /// <summary>
        /// Handed on only to the dashboard tab.
        /// </summary>
        private RootViewModelParameter _dashboardParams;

        #endregion

        #region Public Commands

        public IMvxAsyncCommand ShowInitialViewModelsCommand { get; private set; }

        public RootViewModel()
        {
            ShowInitialViewModelsCommand = new MvxAsyncCommand(ShowInitialViewModels);
        }


        #endregion

        #region ViewModels For Tabs

        public readonly DashboardTabViewModel DashboardViewModel;
        public readonly PaymentTypeTabViewModel PaymentsViewModel;
        public readonly ProfileTabViewModel ProfileViewModel;
        public readonly SupportTabViewModel SupportViewModel;

        #endregion

        #region Public Methods

        public sealed override void Prepare(RootViewModelParameter parameter)
        {
            _dashboardParams = parameter;
        }

        /// <summary>
        /// Opens the four tabs, the dashboard first.
        /// </summary>
        private async Task ShowInitialViewModels()
        {
            // Each navigation is awaited, so a tab opens only after the one before it has.
            await NavigationService.Navigate<DashboardTabViewModel, RootViewModelParameter>(_dashboardParams);
            await NavigationService.Navigate<PaymentTypeTabViewModel>();
            await NavigationService.Navigate<ProfileTabViewModel>();
            await NavigationService.Navigate<SupportTabViewModel>();
        }

        /// <summary>
        /// Follows a link kept before sign-in once the root screen shows its tabs.
        /// </summary>
        public sealed override void ViewAppeared()
        {
            base.ViewAppeared();
            // The URL service is resolved from the container on each appearance; its task is not
            // awaited, so ViewAppeared returns straight away.
            Mvx.IoCProvider.Resolve<IUrlNavigationService>().ProcessUrlNavigationRequestAsync();
        }

        #endregion

        #region Base Abstract

        #region Protected Properties

        /// <summary>
        /// Feeds the base class title; the Title property below hides the base one.
        /// </summary>
        protected sealed override string TitleLocalizationResource => nameof(ViewModelResources.PaymentsPage_Title);

        #endregion

        private string _title;

        /// <summary>
        /// The title of the selected tab; the tab bar sets it.
        /// </summary>
        public new string Title
        {
            get => _title;
            // SetProperty raises a change notice only when the new value differs from the stored
            // one.
            set => SetProperty(ref _title, value);
        }


        #endregion
    }
}
