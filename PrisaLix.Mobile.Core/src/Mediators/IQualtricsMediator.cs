using System.Runtime.CompilerServices;
using System.Threading.Tasks;
namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the qualtrics mediator. Mediators communicate between repositories and the ViewModel.
    /// 
    /// They can combine cached data from a database and join with a service call and return the data
    /// resolved for the ViewModel.
    /// </summary>
    public interface IQualtricsMediator
    {
        /// <summary>
        /// Gets auth token from the API
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task GetAuthTokenAsync();

        /// <summary>
        /// Adds User To XM Directory
        /// </summary>
        /// <param name="extRefID">The external ref ID</param>
        /// <param name="emailAddress">The email address to add</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task AddUserToXMDirectoryAsync(string extRefID, string emailAddress);
    }
}
