/*
 * Holds the account shown with optional payment methods (mail, phone, cash and card through
 * Western Union or MoneyGram) and exposes a command property for each route plus going back.
 */
using PrisaLix.Mobile.Api.Models.Response;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Net.Http;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class OptionalPaymentControlsModel : BaseNotifyPropertyChanged
    {
        #region Protected Constant Members

        /// <summary>
        /// Resolved from the MvvmCross container when the instance is created, so the container
        /// must be set up first.
        /// </summary>
        protected readonly IMvxNavigationService NavigationService = Mvx.Resolve<IMvxNavigationService>();

        #endregion Protected Constant Members

        #region Private Members

        private Account _account;

        #endregion Private Members

        #region Public Properties

        /// <summary>
        /// Setting goes through SetProperty; the constructor writes the field directly instead.
        /// </summary>
        public Account Account { get => _account; set => SetProperty(ref _account, value); }

        /// <summary>
        /// Setters are private, so only this class can assign these commands.
        /// </summary>
        public IMvxCommand GoToMailRegularPaymentCommand { private set; get; }

        public IMvxCommand GoToMailPaymentBalanceCommand { private set; get; }

        public IMvxCommand GoToPhoneAutomatedCommand { private set; get; }

        public IMvxCommand GoToPhoneAgentAssistedCommand { private set; get; }

        public IMvxCommand GoToCashWesternUnionCommand { private set; get; }

        public IMvxCommand GoToCashMoneyGramCommand { private set; get; }

        public IMvxCommand GoToCreditCardWesternUnionCommand { private set; get; }

        public IMvxCommand GoToCreditCardMoneyGramCommand { private set; get; }

        public IMvxCommand GoBackCommand { private set; get; }

        #endregion Public Properties

        #region Constructors

        public OptionalPaymentControlsModel(IMvxNavigationService navigationService, Account account) => _account = account;

        #endregion Constructors
    }
}
