/*
 * Loan or lease category; each Description text equals its member name.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum ProductCategory
    {
        [Description("Loan")]
        Loan,
        [Description("Lease")]
        Lease
    }
}
