using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Interfaces;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the statement mediator. Mediators communicate between repositories and the ViewModel.
    /// </summary>
    public interface IStatementMediator
    {
        /// <summary>
        /// Gets the statements available for an account
        /// </summary>
        Task<List<StatementDates>> GetStatements(string accountNumber, SystemOfRecord systemOfRecord, string roleCode);

        /// <summary>
        /// Downloads a statement PDF
        /// </summary>
        Task<Stream> RetrieveStatementPdf(string url);

        /// <summary>
        /// Turns paperless statements on or off for the given accounts
        /// </summary>
        Task<PaperlessUpdateResponse> SetMultiplePaperlessEnrollment(IEnumerable<IPaperlessEnrollmentModel> accountObjectList, bool? isPaperless);

        /// <summary>
        /// Sets the paperless flag of the cached account
        /// </summary>
        Task ToggleAccountPaperlessStatus(long accountNumber, bool isPaperless);
    }
}
