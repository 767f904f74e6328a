using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.AutoLink;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The service used to handle auto link notifications
    /// </summary>
    public interface IAutoLinkService
    {
        /// <summary>
        /// Checks to see if any new accounts have been auto linked to an account
        /// </summary>
        /// <param name="viewModel">the current view model</param>
        /// <param name="profileData">the profile data received from api</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task CheckForNewlyLinkedAccounts(IBaseViewModel viewModel, UserProfileResponse profileData);

        /// <summary>
        /// Informs the API that the user has acknowledged the new accounts exists
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task MarkProfileAsViewed(IBaseViewModel viewModel);

        /// <summary>
        /// Announces accounts newly linked to the profile, read from the profile itself.
        /// </summary>
        Task CheckForAutoLinkNotification();

        /// <summary>
        /// Looks for the profile's accounts besides the given one that are not acknowledged yet;
        /// false when the profile could not be read.
        /// </summary>
        Task<bool> RunAutolinkSearchForAccount(long accountNumber);

        Task<AutoLinkEnrollmentStep> GetEnrollmentStatus();

        AutoLinkSearch GetAutoLinkAccounts();

        void GetPaperlessEnrollmentAccountCollection(List<PaperlessEnrollmentModel> accountCollection, string accountNumber, bool linked, AutoLinkSearch accounts);

        Task<AutoLinkPaperlessEnrollmentData> GetAutoPaperLessEmail();

        Task<PaperlessUpdateResponse> PaperlessEnroll(PaperlessUpdateRequest request);

        Task<AutoLinkType> GetLinkType(string accountNumber, string emailAddress);

        Task AddLink(string linkBy, string accountNumber, string value, AutoLinkType autoLinkType, MaskingLevel maskingLevel);

        Task<AutoLinkEnrollmentResponse> AutoPaperlessEnrollment();

    }
}
