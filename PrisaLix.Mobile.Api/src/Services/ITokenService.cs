/*
 * Declares storing a claims token response under a given key.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response.Authorization;

namespace PrisaLix.Mobile.Api.Services
{
    public interface ITokenService
    {
        Task AddTokenAsync(string key, ClaimsTokenResponse token);
    }
}
