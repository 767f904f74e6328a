/*
 * Form state for the pay-with-points screen. The constructor takes the maximum redeemable dollar
 * amount from the rewards response and builds the subtitle from it, and the entered amount starts
 * at 0 until the view sets it.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Resources;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class PayWithPointsFormModel : BaseNotifyPropertyChanged
    {
        private decimal _enteredDollarAmount;
        private decimal _maxRedemptionDollarAmount;

        public decimal EnteredDollarAmount
        {
            get => _enteredDollarAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _enteredDollarAmount = value;
        }

        public decimal MaxRedemptionDollarAmount
        {
            get => _maxRedemptionDollarAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _maxRedemptionDollarAmount = value;
        }

        public string SubTitleText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PayWithPointsFormModel(ZalvaVexResponse rewardsResponse)
        {
            _maxRedemptionDollarAmount = rewardsResponse.MaximumRedeemableDollarAmount;
            // The dollar sign is added here, and the localized label is appended directly, so any
            // spacing between the two must come from the resource text.
            var maxRedemptionFormatted = $"${_maxRedemptionDollarAmount.FormatPoints()}";
            SubTitleText = maxRedemptionFormatted + RewardsEnrollmentResources.PayWithPointsSubTitleLabelText.Localize();
        }
    }
}
