/*
 * Account state from the system of record; Current is zero, so a default value or text
 * EnumFromString can't match reads as Current.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum SystemOfRecordState
    {
        Current,
        PastDue,
        Delinquent,
        FinalPaymentDue,
        Paidoff,
        PaidInFull,
        Buyout,
        ChargedOff,
        ChargedOffPaidin,
        NCO,
        CourtHolds,
        DiscretionaryBankruptcy,
        KeyCond,
        UnknownCond,
        Restructure,
        Reversal,
        Skip,
        Transfer,
        Voluntary
    }
}
