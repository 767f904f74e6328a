/*
 * Payment kind; Descriptions equal member names, and FullBalance is the zero default.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum PaymentType
    {
        [Description("FullBalance")]
        FullBalance,
        [Description("DC")]
        DC
    }
}
