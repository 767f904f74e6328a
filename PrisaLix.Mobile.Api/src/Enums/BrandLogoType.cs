/*
 * Logo kind; GetBrandLogoType turns unmatched or empty logo text into GmFinanceOrWwac, the zero
 * member.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum BrandLogoType
    {
        GmFinanceOrWwac,
        CreditWor
    }
}
