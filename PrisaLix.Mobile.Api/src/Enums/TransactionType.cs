/*
 * Kind of account transaction; each Description equals its member name, and PaymentIn is the zero
 * default.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum TransactionType
    {
        [Description("PaymentIn")]
        PaymentIn,
        [Description("CashActivity")]
        CashActivity,
        [Description("NonPayment")]
        NonPayment,
        [Description("NonPaymentOut")]
        NonPaymentOut,
        [Description("NonCashAdjustment")]
        NonCashAdjustment
    }
}
