using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.Commands;
using Refundere = PrisaLix.Mobile.Api.Models.Response.Refund;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Base class for Process Refund view models to refund account from customer information.
    /// Contains all the descendants refund common process and format refund methods.
    /// Items are prepared by other related view model and invoke init method.
    /// </summary>
    public abstract partial class BaseProcessRefundViewModel : CancelAlertViewModel<ProcessRefundParameter>
    {
        #region Private Fields

        /// <summary>
        /// Resolved in Prepare rather than injected, so it is null until Prepare has run and any
        /// use before navigation would fail.
        /// </summary>
        private IRefundMediator _refundMediator;
        /// <summary>
        /// Created in Prepare, so a view that binds before Prepare sees a null command and cannot
        /// execute it.
        /// </summary>
        private IMvxAsyncCommand _processRefundCommand;
        private ProcessRefundParameter _refundPaymentInformation;
        /// <summary>
        /// Holds its own copy of the name, address, phone number and email, so later edits to the
        /// context do not change a refund already being built.
        /// </summary>
        private ContactInfo _contactInfo;
        /// <summary>
        /// Null until SetContactInfo runs; after that it is at least an empty string, never null.
        /// </summary>
        private string _accountNumber;

        #endregion

        #region Protected Properties

        /// <summary>
        /// Interface for refund mediator to process the refund.
        /// </summary>
        public IRefundMediator RefundMediator { get => _refundMediator; private set => _refundMediator = value; }

        /// <summary>
        /// Refund request to process that is supplied by navigating parameters.
        /// </summary>
        public ProcessRefundParameter RefundPaymentInformation { get => _refundPaymentInformation; internal set => _refundPaymentInformation = value; }

        /// <summary>
        /// Process Refund Async command to process the refund on the API based on type.
        /// See <see cref="ProcessRefundAsync"/> for logic details.
        /// </summary>
        public IMvxAsyncCommand ProcessRefundCommand { get => _processRefundCommand; private set => _processRefundCommand = value; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Refund response populated during process.
        /// </summary>
        public Refundere Refund { get; }

        /// <summary>
        /// Contact information to set during process refund.
        /// If not set by child implementation then will retrieve account number.
        /// </summary>
        public ContactInfo ContactInfo { get => _contactInfo; set => _contactInfo = value; }

        /// <summary>
        /// Account number to set during process refund.
        /// If not set by child implementation then will default to empty. (Not expected)
        /// </summary>
        public string AccountNumber { get => _accountNumber; set => _accountNumber = value; }

        /// <summary>
        /// The text a processing indicator shows.
        /// </summary>
        public string ProcessingMessage { get; set; }

        /// <summary>
        /// The signed-in account the refund is for.
        /// </summary>
        private Account Context => Mvx.IoCProvider.Resolve<Services.IDataStore>().GetAccount();

        #endregion

        #region Life Cycle Method Implementation

        /// <summary>
        /// Prepares the refund pay flow view model for use.
        /// </summary>
        /// <param name="parameter">Data supplied by pervious related view model.</param>
        public sealed override void Prepare(ProcessRefundParameter parameter)
        {
            // Keep this first, before the command exists, so the command can never run against a
            // missing parameter.
            RefundPaymentInformation = parameter;
            // Resolved on every Prepare, so each navigation to the screen gets whatever instance
            // the container returns at that moment.
            RefundMediator = Mvx.IoCProvider.Resolve<IRefundMediator>();
            // Built last, once the parameter and mediator are set, because ProcessRefundAsync
            // depends on both.
            ProcessRefundCommand = new MvxAsyncCommand(ProcessRefundAsync);
            SetContactInfo();
        }
        #endregion

        #region Abstract Methods

        /// <summary>
        /// Async Implementation to create the request to process the refund on the API.
        /// Takes the data supplied by the previous view model to build the request.
        /// Sets the request Email and Phone number by OFSC.
        /// </summary>
        public abstract ProcessRefundRequest CreateRefundRequest();

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Sends the refund request; a success closes the screen, a failure shows the refund error.
        /// </summary>
        private async Task ProcessRefundAsync()
        {
            try
            {
                var response = await RefundMediator.ProcessRefund(CreateRefundRequest());
                if (response != null && !response.IsError)
                {
                    await NavigationService.Close(this, true);
                    return;
                }

                ShowRefundErrorNotification(null);
            }
            catch (Exception ex)
            {
                ShowRefundErrorNotification(ex);
            }
        }

        /// <summary>
        /// Sets the <see cref="ContactInfo"/> property with the name, address, phone number and email,
        /// from the context current contact info revived from validation api.
        /// </summary>
        private void SetContactInfo()
        {
            // Set before the contact data is copied, so any processing indicator shows the refund
            // wording during the whole step.
            ProcessingMessage = Strings.ProcessingRefund;
            // The name and mailing address, phone number and email of the context contact info
            // are copied; a cheque goes to that address.
            var contactInfo = Context.ContactInfo;
            ContactInfo = new ContactInfo
            {
                AccountFirstName = contactInfo.AccountFirstName,
                AccountLastName = contactInfo.AccountLastName,
                Address = contactInfo.Address,
                AddressLine2 = contactInfo.AddressLine2,
                City = contactInfo.City,
                State = contactInfo.State,
                Zip = contactInfo.Zip,
                PhoneNumber = contactInfo.PhoneNumber,
                Email = contactInfo.Email
            };
            // A null context account number becomes an empty string, so later request building
            // never has to handle null here.
            AccountNumber = Context.AccountNumberString ?? string.Empty;
        }

        #endregion
    }
}
