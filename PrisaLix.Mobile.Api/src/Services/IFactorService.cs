/*
 * Declares listing, activating, enrolling, resending and removing authentication factors.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IFactorService
    {
        /// <summary>
        /// Returns an IReadOnlyList, so callers cannot add or remove factors through it.
        /// </summary>
        Task<IReadOnlyList<Factor>> GetFactorsAsync(CancellationToken cancellationToken);
        Task<FactorResponse> ActivateFactorAsync(ActivateFactorRequest request, CancellationToken cancellationToken);
        Task<FactorResponse> EnrollFactorAsync(EnrollFactorRequest request, CancellationToken cancellationToken);
        Task<FactorResponse> ResendFactorAsync(ResendFactorRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Unlike the other three changes, removal takes only the FactorType and returns no
        /// response.
        /// </summary>
        Task RemoveFactorAsync(FactorType factorType, CancellationToken cancellationToken);
    }
}
