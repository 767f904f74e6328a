/*
 * Starts a payment with reward points for one account. Prepare copies the account and the points
 * offer, turns the offer into a minimum and a maximum bound, and adds the amount checks.
 * OnReviewPayment then opens PayWithPointsAmountViewModel with those bounds and checks the amount
 * it returns. When every rule passes, it opens the review screen and, if that returns true, the
 * confirmation screen. Payment method, frequency and date cannot be chosen here, and no amount due
 * is shown.
 */
#region Using Directives

using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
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
    public sealed class PayWithPointsViewModel : BasePaymentViewModel<PayWithPointsParameter>
    {
        #region Fields

        /// <summary>
        /// These two bounds are handed to the amount screen. Their selections tell it which choice
        /// each stands for, and PrepareParameters fills their amounts and points.
        /// </summary>
        private readonly IPaymentAmount _maxAmount = new PaymentAmount { AmountToPaySelection = AmountToPaySelection.MaxAvailableAmount };

        private string _memberNumber;
        private readonly IPaymentAmount _minAmount = new PaymentAmount { AmountToPaySelection = AmountToPaySelection.Minimum };

        private Api.Models.Response.Account _paymentAccount;

        private string _offerId;

        private Api.Models.Response.ZalvaVexResponse _zalvaVex;

        /// <summary>
        /// OnReviewPayment checks these rules in insertion order, and the first rule that fails
        /// supplies the message shown.
        /// </summary>
        private readonly System.Collections.Generic.List<IValidationRule<decimal?>> Validations = new System.Collections.Generic.List<IValidationRule<decimal?>>();

        #endregion

        #region Properties

        private string _accountNumber;
        /// <summary>
        /// Write-only; int.Parse throws a FormatException on text that is not a whole number.
        /// </summary>
        public string MinPoints { set => _minAmount.OptionalPointsValue = int.Parse(value); }

        /// <summary>
        /// The header's texts: the points that can be redeemed, what they are worth, and the least
        /// that can be paid with them.
        /// </summary>
        public string AmountText => _zalvaVex == null ? null : $"{_zalvaVex.RedeemablePointBalanceInPoints:N0} {TextConstants.Text_AvailablePointsHeader}";

        /// <summary>
        /// Like AmountText, which groups the point count with N0 so 12345 shows as 12,345, these
        /// texts are null until Prepare has stored the offer.
        /// </summary>
        public string LineItemValueText => _zalvaVex == null ? null : $"${_zalvaVex.RedeemablePointBalanceInDollars.FormatCurrency()}";

        public string MinimumAmountText => _zalvaVex == null ? null : $"${_zalvaVex.MinimumRedeemableDollarAmount.FormatCurrency()}";

        /// <summary>
        /// The points flow fixes method, frequency and date, and hides the amount due, which is
        /// reported as zero.
        /// </summary>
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
            // Logs the account number captured in Prepare.
            AnalyticsService.TrackEvent(GetType().Name, _accountNumber);
        }

        public override sealed void Prepare(PayWithPointsParameter parameter)
        {
            _memberNumber = parameter.ZalvaVex.MemberNumber;
            _accountNumber = parameter.PaymentAccount.AccountNumber.ToString();
            _offerId = parameter.ZalvaVex.OfferId;
            _zalvaVex = parameter.ZalvaVex;
            _paymentAccount = parameter.PaymentAccount;
            AccountData = parameter.PaymentAccount;
            // _zalvaVex must be stored before PrepareParameters reads it.
            PrepareParameters();
            // Rules are appended to the existing list on every call.
            AddValidations();
        }

        /// <summary>
        /// The amount screen's bounds: the least the offer redeems and the most the points are
        /// worth.
        /// </summary>
        private void PrepareParameters()
        {
            ((PaymentAmount)_minAmount).Amount = _zalvaVex.MinimumRedeemableDollarAmount;
            ((PaymentAmount)_maxAmount).Amount = _zalvaVex.MaximumRedeemableDollarAmount;
            // The point count goes on the max bound so the amount screen can show it as
            // MaxAvailablePoints.
            _maxAmount.OptionalPointsValue = (int)_zalvaVex.MaximumRedeemablePointsAmount;
        }

        protected override sealed void AddValidations()
        {
            Validations.Add(new PayWithPointsValidation());
            // This is a nullable comparison, so the rule fails when either the amount or the
            // minimum is null. It passes at the minimum itself, for example 10 against a minimum
            // of 10.
            Validations.Add(new ActionValidationRule<decimal?>(amount => amount >= _minAmount.Amount) { ValidationMessage = TextConstants.ValidationText_PointsAmountLessThanValue });
        }

        /// <summary>
        /// The amount is chosen on its own screen and checked; the review redeems the points, and
        /// a redemption is confirmed.
        /// </summary>
        protected override sealed async Task OnReviewPayment()
        {
            var chosen = await NavigationService.Navigate<PayWithPointsAmountViewModel, PayWithPointsAmountParameter, PaymentAmountReturnParameter>(new PayWithPointsAmountParameter(_minAmount, _maxAmount));
            // No result from the amount screen ends the flow with no message.
            if (chosen == null)
            {
                return;
            }

            var amount = chosen.PaymentAmount.Amount;
            // amount.Value below is reached only once the minimum rule has passed, and that rule
            // cannot pass for a null amount.
            var failedRule = Validations.FirstOrDefault(rule => !rule.Check(amount));
            if (failedRule != null)
            {
                await UserDialogs.Instance.AlertAsync(failedRule.ValidationMessage);
                return;
            }

            // The review screen returns a bool, and only true leads on to the confirmation screen
            // with the same amount.
            if (await NavigationService.Navigate<ReviewPayWithPointsViewModel, ReviewPayWithPointsParameter, bool>(new ReviewPayWithPointsParameter(_paymentAccount, amount.Value, _memberNumber, _offerId)))
            {
                await NavigationService.Navigate<ConfirmPayWithPointsViewModel, ConfirmPayWithPointsParameter>(new ConfirmPayWithPointsParameter(_paymentAccount, amount.Value));
            }
        }

        #endregion
    }
}
