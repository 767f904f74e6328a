using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Accounts an auto-link search found that are not linked yet, with their masked details.
    /// </summary>
    public sealed class AutoLinkEnrollmentResponse
    {
        public List<Account> UnlinkedAccounts { get; set; } = new List<Account>();

        public List<AccountMaskedInfo> AccountMaskedInfo { get; set; } = new List<AccountMaskedInfo>();
    }

    public sealed class AccountMaskedInfo
    {
        public string LoanId { get; set; }

        public string SsnLast4 { get; set; }

        public AutoLinkType AutoLinkType { get; set; }

        public MaskingLevel MaskLevel { get; set; }
    }
}
