/*
 * Checks the API services against a LocalApiServer whose answer function picks each reply, then
 * reads back what the server recorded. A login stores its tokens in Preferences, and a later
 * profile call on the same ApiHttpClient must carry them as headers, so the login has to be
 * awaited first. Each error status is checked to become its own exception type. A refused login
 * must keep the server's raw body on the exception.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Services;
using Xamarin.Essentials;
using Xunit;

namespace PrisaLix.Mobile.Tests.Api
{
    // Tests that point the API part at a local server share the process-wide base-address
    // variable, so they run one at a time.
    [Collection("ApiBaseAddress")]
    public sealed class ApiServiceTests
    {
        /// <summary>
        /// The canned login reply. Its access, refresh and claims tokens are the exact values the
        /// first test later expects in Preferences and in the profile request's headers.
        /// </summary>
        private const string LoginReply = @"{""status"":""200"",""oktaData"":{""status"":""Success"",
            ""authorizeToken"":{""accessToken"":""access-1"",""refreshToken"":""refresh-1"",""expiresIn"":3600,""tokenType"":""Bearer""}},
            ""myAccountData"":{""claimsToken"":""claims-1""}}";

        [Fact]
        public async Task LoginPostsTheGivenFieldsStoresTheTokensAndLaterCallsCarryThem()
        {
            // Requests to /Login get the login reply, and every other path gets a small profile
            // body, both with status 200.
            using (var server = new LocalApiServer(request => request.Path == "/Login" ? (200, LoginReply) : (200, "{\"firstName\":\"Ann\"}")))
            {
                // One client instance is handed to both services, and the second request's headers
                // are what the test checks.
                var client = new ApiHttpClient();
                var connection = new ConnectionService(client, new MvxLogProvider());

                var login = await connection.LoginAsync("ann@example.com", "secret", "device-9", CancellationToken.None);
                var profile = await new ProfileService(client, new MvxLogProvider()).GetUserProfileAsync(CancellationToken.None);

                // Both calls were awaited in order, so Requests[0] is the login POST, and its JSON
                // body holds the three fields the caller passed.
                var posted = JObject.Parse(server.Requests[0].Body);
                Assert.Equal(("POST", "/Login"), (server.Requests[0].Method, server.Requests[0].Path));
                Assert.Equal("ann@example.com", (string)posted["emailaddress"]);
                Assert.Equal("secret", (string)posted["password"]);
                Assert.Equal("device-9", (string)posted["deviceToken"]);

                Assert.Equal(ProfileLoginStatus.Success, login.OktaData.Status);
                Assert.Equal("access-1", Preferences.Get(PreferenceKeys.AccessToken, null));
                Assert.Equal("refresh-1", Preferences.Get(PreferenceKeys.RefreshToken, null));
                Assert.Equal("claims-1", Preferences.Get(PreferenceKeys.ClaimsToken, null));

                // Requests[1] is the profile call, and its path is expected to carry the literal
                // UserProfileApiBaseUrl segment.
                var next = server.Requests[1];
                Assert.Equal("/UserProfileApiBaseUrl/GetUserProfile", next.Path);
                // The Authorization header is "Bearer " followed by the access token from the
                // login reply.
                Assert.Equal("Bearer access-1", next.Headers["Authorization"]);
                Assert.Equal("claims-1", next.Headers[ApiConstants.HEADER_CLAIMS_TOKEN]);
                // The correlation and transaction IDs are only checked for being present, since
                // their values are not fixed by anything in the test.
                Assert.False(string.IsNullOrEmpty(next.Headers[ApiConstants.HEADER_CORRELATION_ID]));
                Assert.False(string.IsNullOrEmpty(next.Headers[ApiConstants.HEADER_TRANSACTION_ID]));
                // In this run the client-ID header is expected to hold the iOS value.
                Assert.Equal(ApiConstants.HEADER_CLIENT_ID_IOS, next.Headers[ApiConstants.HEADER_CLIENT_ID_KEY]);
                Assert.Equal("Ann", profile.FirstName);
            }
        }

        /// <summary>
        /// Statuses 400, 401, 404 and 500 each have their own exception type. Status 418 has none,
        /// so it is expected to fall through to the base APIException.
        /// </summary>
        [Theory]
        [InlineData(400, typeof(BadRequestException))]
        [InlineData(401, typeof(UnauthorizedException))]
        [InlineData(404, typeof(NotFoundException))]
        [InlineData(500, typeof(InternalServerErrorException))]
        [InlineData(418, typeof(APIException))]
        public async Task AnErrorStatusBecomesItsExceptionType(int status, Type expected)
        {
            // Every request gets the theory's status with the same error JSON, whatever its path.
            using (var server = new LocalApiServer(request => (status, @"{""appErrorCode"":7,""appErrorMessage"":""nope""}")))
            {
                var profiles = new ProfileService(new ApiHttpClient(), new MvxLogProvider());

                var error = await Assert.ThrowsAsync(expected, () => profiles.GetUserProfileAsync(CancellationToken.None));

                // The cast assumes every expected type derives from APIException. The HTTP code
                // and the parsed error message are then read from it.
                var apiError = (APIException)error;
                Assert.Equal(status, apiError.HttpCode);
                Assert.Equal("nope", apiError.ResponseError.AppErrorMessage);
            }
        }

        [Fact]
        public async Task ARefusedLoginThrowsTheStatusExceptionWithTheRawBody()
        {
            // The body is plain text, not JSON, so the exception is expected to keep it unparsed
            // in ResponseContent.
            using (var server = new LocalApiServer(request => (401, "denied")))
            {
                var connection = new ConnectionService(new ApiHttpClient(), new MvxLogProvider());

                // A null device token is passed, and the call must still reach the server and
                // throw.
                var error = await Assert.ThrowsAsync<UnauthorizedException>(() => connection.LoginAsync("ann@example.com", "wrong", null, CancellationToken.None));

                Assert.Equal("denied", error.ResponseContent);
            }
        }
    }
}
