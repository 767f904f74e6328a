/*
 * Product line carried in requests; NextGen is the zero default.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum ProductType
    {
        [Description("NextGen")]
        NextGen,
        [Description("Hybrid")]
        Hybrid
    }
}
