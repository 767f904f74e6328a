using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using AnalyticsEvent = PrisaLix.Mobile.Core.Enums.AnalyticsEvent;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Base.Payment
{
    /// <summary>
    /// Shared state for payment confirmation screens that return to the dashboard.
    /// </summary>
    public abstract class BaseConfirmPaymentViewModel : BaseViewModel
    {
        #region Backing Fields

        string _accountFirstName;
        AccountPaymentDetails _accountPaymentDetails;

        readonly AnalyticsEvent _backToDashboardEvent;

        PaperlessPromo _paperlessPromo;
        /// <summary>
        /// Set by subclasses to ask for an app review once the user goes back to the dashboard.
        /// </summary>
        protected bool TryAppReviewAfterGoBackToDashboard;

        #endregion Backing Fields

        public AccountPaymentDetails AccountPaymentDetails
        {
            get => _accountPaymentDetails;
            // Setters are protected and notify, so subclasses can fill these after loading and the
            // view updates.
            protected set => SetProperty(ref _accountPaymentDetails, value);
        }

        public string AccountFirstName
        {
            get => _accountFirstName;
            protected set => SetProperty(ref _accountFirstName, value);
        }

        public PaperlessPromo PaperlessPromo
        {
            get => _paperlessPromo;
            protected set => SetProperty(ref _paperlessPromo, value);
        }

        public string ConfirmationDisclaimerText { get; }

        /// <summary>
        /// Only a getter is exposed; the command is meant to be created once and not replaced.
        /// </summary>
        private readonly IMvxCommand _goToDashboardCommand;
        public IMvxCommand GoToDashboardCommand => _goToDashboardCommand;

        public Account PaymentAccount { get; protected set; }

        public decimal Amount { get; protected set; }

        public DateTime PaymentDate { get; protected set; }

        public BrandLogoType BrandLogoType { get; }

        /// <summary>
        /// The vehicle paid for; its brand logo and make head the confirmation.
        /// </summary>
        public Vehicle SelectedMake => PaymentAccount?.Vehicle;

        public bool ShouldShowMakeLogo => !string.IsNullOrEmpty(SelectedMake?.BrandLogo);

        /// <summary>
        /// The amount option that was paid (the key the confirmation texts are chosen by).
        /// </summary>
        public string SelectedPaymentOption { get; protected set; }

        public string PaymentAccessibilityID => Constants.ElementIDs.TotalAmountPaidValue;

        public string PaymentDateAccessibilityID => Constants.ElementIDs.PaymentDateValue;

        public string PaymentReturnText => Constants.TextConstants.ButtonText_ReturnToDashboard;

        /// <summary>
        /// The text shown beside the paperless promo's password anchor.
        /// </summary>
        public string ElectronicPasswordText { get; protected set; }

        protected BaseConfirmPaymentViewModel()
        {
            _goToDashboardCommand = new MvxCommand(() => PopToNativeRoot());
        }

        /// <summary>
        /// Sends what the screen confirms; a screen confirming a payment already made sends nothing.
        /// </summary>
        protected virtual Task InternalPayAccount() => Task.CompletedTask;

        /// <summary>
        /// What the screen confirms is sent as it opens.
        /// </summary>
        public override Task Initialize() => InternalPayAccount();

        /// <summary>
        /// Leaves the payment flow: the confirmation is the root screen, so the dashboard's root
        /// takes its place.
        /// </summary>
        protected virtual Task PopToNativeRoot() => NavigationService.Navigate<RootViewModel, RootViewModelParameter>(new RootViewModelParameter { TryAppReview = TryAppReviewAfterGoBackToDashboard });

        /// <summary>
        /// Builds a request and lets the caller fill it.
        /// </summary>
        protected static TRequest CreateRequest<TRequest>(Action<TRequest> fill) where TRequest : new()
        {
            var request = new TRequest();
            fill(request);
            return request;
        }
    }

    /// <summary>
    /// Typed variant; Prepare is empty so subclasses override it to read the parameter.
    /// </summary>
    public abstract class BaseConfirmPaymentViewModel<TParameter> : BaseConfirmPaymentViewModel, IMvxViewModel<TParameter>
        where TParameter : BaseConfirmPaymentParameter
    {
        #region BasePageViewModeImplementation

        public virtual void Prepare(TParameter parameter)
        {

        }

        #endregion BasePageViewModeImplementation
    }
}
