/*
 * Passes each factor call from the view models straight to the factor service, adding only
 * CancellationToken.None, so none of these requests can be cancelled from here. Results and
 * exceptions from the service reach the caller as they are, because each method returns the
 * service's task without awaiting it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Interfaces.Services;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for anything involving API work with factors
    /// </summary>
    public sealed class FactorMediator : BaseMediator, IFactorMediator
    {
        /// <summary>
        /// Set once by the constructor and used by every method; the class declares no other state.
        /// </summary>
        private readonly IFactorService _factorService;

        public FactorMediator(IMvxLogProvider logProvider, IFactorService factorService)
            : base(logProvider)
        {
            _factorService = factorService;
        }

        /// <summary>
        /// Gets the list of enrolled factors for the user
        /// </summary>
        public Task<IReadOnlyList<Factor>> GetFactorsAsync()
            => _factorService.GetFactorsAsync(CancellationToken.None);

        /// <summary>
        /// Enroll, resend and activate each hand back the service's FactorResponse as is.
        /// </summary>
        public Task<FactorResponse> EnrollFactorAsync(EnrollFactorRequest request)
            => _factorService.EnrollFactorAsync(request, CancellationToken.None);

        public Task<FactorResponse> ResendFactorAsync(ResendFactorRequest request)
            => _factorService.ResendFactorAsync(request, CancellationToken.None);

        public Task<FactorResponse> ActivateFactorAsync(ActivateFactorRequest request)
            => _factorService.ActivateFactorAsync(request, CancellationToken.None);

        /// <summary>
        /// Deleting goes through the service's RemoveFactorAsync, with the factor type alone naming
        /// what is removed.
        /// </summary>
        public Task DeleteFactorAsync(FactorType factorType)
            => _factorService.RemoveFactorAsync(factorType, CancellationToken.None);
    }
}
