using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Core.Validation;

namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    /// <summary>
    /// An amount on the payment screens, with its title; AmountDidChange fires when it is set.
    /// </summary>
    public interface IPaymentAmount
    {
        decimal? Amount { get; }

        string Title { get; }

        /// <summary>
        /// Whether the amount passes its validation rules.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// The amount in reward points, and the selection the amount stands for.
        /// </summary>
        int OptionalPointsValue { get; set; }

        Enums.AmountToPaySelection AmountToPaySelection { get; }

        event EventHandler AmountDidChange;

        /// <summary>
        /// The least and the most that may be paid towards this amount, where limited.
        /// </summary>
        decimal? MinAmount { get; set; }

        decimal? MaxAmount { get; set; }

        /// <summary>
        /// Rules checked by Validate; IsValid is false while one of them fails.
        /// </summary>
        List<IValidationRule<decimal>> Validations { get; }

        bool Validate();
    }
}
