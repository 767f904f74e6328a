using System;

namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    /// <summary>
    /// An amount on the payment screens, with its title; AmountDidChange fires when it is set.
    /// </summary>
    public interface IPaymentAmount
    {
        decimal? Amount { get; }

        string Title { get; }

        event EventHandler AmountDidChange;
    }
}
