/*
 * Declares fetching the latest app version and password policies, and a synchronous CreateHash
 * taking a value and a salt.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public interface ISecurityService
    {
        Task<AppVersionInfo> GetLatestAppVersion(CancellationToken cancelationToken);
        Task<List<PasswordPolicy>> GetPolicy(CancellationToken cancellationToken);
        string CreateHash(string value, string salt);
    }
}
