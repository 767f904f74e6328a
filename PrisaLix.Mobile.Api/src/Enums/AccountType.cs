/*
 * Kind of account, loan or lease; each Description text equals its member name.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum AccountType
    {
        [Description("Loan")]
        Loan,
        [Description("Lease")]
        Lease
    }
}
