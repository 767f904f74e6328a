using System;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes on an amount within [MinValue, MaxValue]; an unset bound is not checked, and no
    /// amount passes (the not-empty rule reports that).
    /// </summary>
    public sealed class CustomerChoicePaymentAmountRule<T> : ValidationRule<T>
    {
        public decimal? MinValue { get; set; }

        public decimal? MaxValue { get; set; }

        public override bool Check(T value)
        {
            if (value == null)
            {
                return true;
            }

            var amount = Convert.ToDecimal(value);
            return (!MinValue.HasValue || amount >= MinValue.Value) && (!MaxValue.HasValue || amount <= MaxValue.Value);
        }
    }
}
