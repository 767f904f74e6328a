using System;

namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// The customer's role on an account (the account's role code).
    /// </summary>
    [Flags]
    public enum UserRole
    {
        None = 0,
        Primary = 1,
        Joint = 2
    }
}
