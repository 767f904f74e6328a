using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Accounts to enroll in paperless statements and where the notices go.
    /// </summary>
    public sealed class PaperlessUpdateRequest
    {
        public List<PaperlessEnrollmentModel> AccountCollection { get; set; }

        public string EmailAddress { get; set; }

        public string Phone { get; set; }
    }
}
