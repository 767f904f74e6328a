using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// Keeps a token the server issued (e.g. a new claims token after an account link) and puts
    /// it on the shared client.
    /// </summary>
    public sealed class TokenService : ITokenService
    {
        private readonly IHttpClient _httpClient;

        public TokenService(IHttpClient httpClient) => _httpClient = httpClient;

        public Task AddTokenAsync(string key, ClaimsTokenResponse token)
        {
            Preferences.Set(key, token?.ClaimsToken);
            _httpClient.SetNewClaimsToken();
            return Task.CompletedTask;
        }
    }
}
