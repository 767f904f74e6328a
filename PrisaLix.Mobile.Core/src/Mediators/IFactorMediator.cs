using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the factor mediator. Mediators communicate between repositories and the ViewModel.
    /// 
    /// They can combine cached data from a database and join with a service call and return the data
    /// resolved for the ViewModel.
    /// </summary>
    public interface IFactorMediator
    {
        /// <summary>
        /// Gets the asynchronous EnrollFactor web request
        /// </summary>
        /// <param name="request">The <see cref="EnrollFactorRequest"/></param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<FactorResponse> EnrollFactorAsync(EnrollFactorRequest request);

        /// <summary>
        /// Gets the asynchronous ResendFactor web request
        /// </summary>
        /// <param name="request">The <see cref="ResendFactorRequest"/></param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<FactorResponse> ResendFactorAsync(ResendFactorRequest request);

        /// <summary>
        /// Gets the asynchronous ActivateFactor web request
        /// </summary>
        /// <param name="request">The <see cref="ActivateFactorRequest"/></param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<FactorResponse> ActivateFactorAsync(ActivateFactorRequest request);

        /// <summary>
        /// Deletes the enrolled factor of the given type for the signed-in user. No response is
        /// returned, so callers should call GetFactorsAsync again to confirm the change and refresh
        /// what they display. Deleting a factor type that is not enrolled depends on the service's
        /// behaviour, which this contract does not define.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task DeleteFactorAsync(FactorType factorType);

        /// <summary>
        /// Gets the asynchronous GetFactors web request
        /// </summary>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IReadOnlyList<Factor>> GetFactorsAsync();
    }
}
