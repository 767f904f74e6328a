/*
 * Refund delivery kind; each Description text equals its member name.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum RefundType
    {
        [Description("Mail")]
        Mail,
        [Description("Electronic")]
        Electronic
    }
}
