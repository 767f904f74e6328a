using System.Collections.Generic;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the security mediator. Mediators communicate between repositories and the ViewModel.
    /// </summary>
    public interface ISecurityMediator
    {
        /// <summary>
        /// Gets the latest and the lowest supported app versions
        /// </summary>
        Task<AppVersionInfo> GetLatestAppVersion();

        /// <summary>
        /// Gets the password policies
        /// </summary>
        Task<List<PasswordPolicy>> GetPasswordPolicies();

        /// <summary>
        /// Saves whether the user signs in with biometrics
        /// </summary>
        void SaveBiometricsUsed(IDeviceHelper deviceHelper, bool biometricsUsed);

        /// <summary>
        /// Counts a sign-in screen shown with biometrics not turned on.
        /// </summary>
        void BiometricsEnableCountUncheck();
    }
}
