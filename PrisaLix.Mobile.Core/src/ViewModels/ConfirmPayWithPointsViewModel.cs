/*
 * Fills the shared payment confirmation screen for a points payment from its navigation parameter.
 */
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ConfirmPayWithPointsViewModel : BaseConfirmPaymentViewModel<ConfirmPayWithPointsParameter>
    {
        protected override string TitleLocalizationResource { get; }

        /// <summary>
        /// The points were redeemed today.
        /// </summary>
        public override void Prepare(ConfirmPayWithPointsParameter parameter)
        {
            PaymentAccount = parameter.PaymentAccount;
            Amount = parameter.Amount;
            // The date comes from the device clock when Prepare runs, as local midnight, not from
            // the parameter.
            PaymentDate = System.DateTime.Today;
        }
    }
}
