/*
 * Kinds of account link; no values are set, so Statements is 0 and the default.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum AccountLinkType
    {
        Statements,
        PaymentHistory,
        PayoffAmount,
        PurchaseQuote,
        AccountInformation,
        VehicleAccountInformation,
        MyDealership,
        Offers,
    }
}
