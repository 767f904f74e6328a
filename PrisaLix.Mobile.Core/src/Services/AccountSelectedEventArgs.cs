/*
 * Event data holding one Account, set by the constructor and read-only afterwards; a null account
 * is stored as given.
 */
using System;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AccountSelectedEventArgs : EventArgs
    {
        public AccountSelectedEventArgs(Account account)
        {
            Account = account;
        }

        public Account Account { get; }
    }
}
