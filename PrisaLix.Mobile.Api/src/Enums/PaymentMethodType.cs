/*
 * Payment method kinds, each Description equal to its member name. EnumFromString ignores case but
 * not underscores, so "debit_card" gives DEBIT_CARD, "debitcard" gives DebitCard, and unmatched
 * text gives Unknown.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum PaymentMethodType
    {
        [Description("Unknown")]
        Unknown,
        [Description("Debit")]
        Debit,
        [Description("DebitCard")]
        DebitCard,
        [Description("DEBIT_CARD")]
        DEBIT_CARD,
        [Description("CHECKING_ACCOUNT")]
        CHECKING_ACCOUNT,
        [Description("SAVINGS_ACCOUNT")]
        SAVINGS_ACCOUNT,
        [Description("MONEY_MARKET_ACCOUNT")]
        MONEY_MARKET_ACCOUNT,
        [Description("Check")]
        Check,
        [Description("BA")]
        BA,
        [Description("ACHC")]
        ACHC
    }
}
