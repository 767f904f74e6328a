using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// How the current session signed in: the sign-in kind, the screen it started from and the
    /// screen shown after it.
    /// </summary>
    public sealed class LoginInfo
    {
        public string LoginType { get; set; }

        public Type LocationType { get; set; }

        public Type PostLoginScreen { get; set; }
    }
}
