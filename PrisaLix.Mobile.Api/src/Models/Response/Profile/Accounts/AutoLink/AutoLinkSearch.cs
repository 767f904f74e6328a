using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.AutoLink
{
    /// <summary>
    /// Result of an auto-link search: the accounts found, by group ("linkedaccounts",
    /// "unlinkedaccounts").
    /// </summary>
    public sealed class AutoLinkSearch : Dictionary<string, List<Account>>
    {
    }
}
