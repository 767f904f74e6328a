using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Another person's online profile that shares the account, with the account numbers it holds.
    /// </summary>
    public sealed class ProfileMembership
    {
        public List<string> Accounts { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
