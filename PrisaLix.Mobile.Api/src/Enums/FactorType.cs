/*
 * Verification factor kinds numbered from one, so zero has no member; EMAIL is another name for
 * Email (2).
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum FactorType
    {
        [Description("Sms")]
        Sms = 1,
        [Description("Email")]
        Email = 2,
        EMAIL = Email,
        [Description("Phone")]
        Phone = 3,
        [Description("Authenticator")]
        Authenticator = 4
    }
}
