/*
 * Lien code of an account; each Description text repeats its member name, so GetDescription gives
 * the same text as the name.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum LienCodes
    {
        [Description("ThirdParty")]
        ThirdParty,
        [Description("Retail")]
        Retail,
        [Description("PaidInFull")]
        PaidInFull,
        [Description("NonDirectSaleStateLease")]
        NonDirectSaleStateLease,
        [Description("Lease")]
        Lease,
        [Description("Exempt")]
        Exempt,
        [Description("BuyOut")]
        BuyOut
    }
}
