using System;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;
using PrisaLix.Mobile.Api.Constants;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// Retries a request that failed to get through (DEFAULT_MAX_RETRIES times, RETRY_POLICY_DELAY
    /// ms apart); a reply with an error status is returned as it is.
    /// </summary>
    public static class RetryPollyPolicy
    {
        public static Task<HttpResponseMessage> HandleAsync(Func<Task<HttpResponseMessage>> request) =>
            Policy
                .Handle<HttpRequestException>()
                .Or<TimeoutException>()
                .WaitAndRetryAsync(ApiConstants.DEFAULT_MAX_RETRIES, retryAttempt => TimeSpan.FromMilliseconds(ApiConstants.RETRY_POLICY_DELAY))
                .ExecuteAsync(request);
    }
}
