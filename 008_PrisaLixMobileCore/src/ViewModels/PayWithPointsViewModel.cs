#region Using Directives

using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Points payment screen. Method, frequency and date are fixed, and no amount due is shown.
    /// </summary>
    public sealed class PayWithPointsViewModel : BasePaymentViewModel<PayWithPointsParameter>
    {
        #region Fields

        private readonly IPaymentAmount _maxAmount;

        private string _memberNumber;
        private readonly IPaymentAmount _minAmount;

        private string _offerId;

        private Api.Models.Response.ZalvaVexResponse _zalvaVex;

        private readonly System.Collections.Generic.List<IValidationRule<decimal?>> Validations = new System.Collections.Generic.List<IValidationRule<decimal?>>();

        #endregion

        #region Properties

        private string _accountNumber;
        /// <summary>
        /// int.Parse throws on non-numeric or empty input and on values outside the Int32 range.
        /// </summary>
        public string MinPoints { set => _minAmount.OptionalPointsValue = int.Parse(value); }

        /// <summary>
        /// The header's texts: the points that can be redeemed, what they are worth, and the least
        /// that can be paid with them.
        /// </summary>
        public string AmountText => _zalvaVex == null ? null : $"{_zalvaVex.RedeemablePointBalanceInPoints:N0} {TextConstants.Text_AvailablePointsHeader}";

        public string LineItemValueText => _zalvaVex == null ? null : $"${_zalvaVex.RedeemablePointBalanceInDollars.FormatCurrency()}";

        public string MinimumAmountText => _zalvaVex == null ? null : $"${_zalvaVex.MinimumRedeemableDollarAmount.FormatCurrency()}";

        public override sealed bool CanChoosePaymentMethod => false;

        public override sealed bool CanChoosePaymentFrequency => false;

        public override sealed bool CanChoosePaymentDate => false;

        public override sealed bool ShowAmountDue => false;

        public override sealed decimal AmountDue => 0;

        protected override sealed string TitleLocalizationResource => "SelectPointsPageTitle";

        #endregion

        #region Parent Overrides

        public override sealed void SendAnalytics()
        {
            AnalyticsService.TrackEvent(GetType().Name, _accountNumber);
        }

        /// <summary>
        /// The identifiers are stored before PrepareParameters runs, and validations are added
        /// after it.
        /// </summary>
        public override sealed void Prepare(PayWithPointsParameter parameter)
        {
            _memberNumber = parameter.ZalvaVex.MemberNumber;
            _accountNumber = parameter.PaymentAccount.AccountNumber.ToString();
            _offerId = parameter.ZalvaVex.OfferId;
            _zalvaVex = parameter.ZalvaVex;
            AccountData = parameter.PaymentAccount;
            // Validations.Add appends, so each call to Prepare adds another validation.
            AddValidations();
        }

        protected override sealed void AddValidations()
        {
            Validations.Add(new PayWithPointsValidation());
        }

        #endregion
    }
}
