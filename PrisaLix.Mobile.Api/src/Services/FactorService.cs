/*
 * Calls a remote OTP factor API over HTTP to list, enroll, activate, resend and remove
 * authentication factors. Each method builds an HttpRequestMessage against ProductionBaseUrl under
 * /mobile/otp/factors and sends it through the HttpClient that BaseService holds. Most methods
 * then read the response body as text and deserialize it with Newtonsoft.Json. The only state they
 * share is that client and the base URL, so the methods can be called in any order.
 */
using System;
using MvvmCross.Logging;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Interfaces;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Services
{
   public sealed class FactorService : BaseService, IFactorService
   {
      public FactorService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
      {
      }

      public async Task<IReadOnlyList<Factor>> GetFactorsAsync(CancellationToken cancellationToken)
      {
          // This is a plain GET with no body, and the response is expected to be a JSON array of
          // factors.
          var requestContent = new HttpRequestMessage() { Method = HttpMethod.Get, RequestUri = new Uri($"{ProductionBaseUrl}/mobile/otp/factors") };
          

         var response = await HttpClient.SendAsync(requestContent, cancellationToken).ConfigureAwait(false);
         // The status code is not checked here, so whatever body the server returns is handed
         // straight to the deserializer.
         return JsonConvert.DeserializeObject<List<Factor>>(await response.Content.ReadAsStringAsync());
      }

      public async Task<FactorResponse> ActivateFactorAsync(ActivateFactorRequest request, CancellationToken cancellationToken)
      {
         // The factor id goes into the path, and the whole request object is also serialized as
         // the body.
         var requestContent = new HttpRequestMessage { Method = HttpMethod.Post, RequestUri = new Uri($"{ProductionBaseUrl}/mobile/otp/factors/{request.FactorId}") };
         // The body goes out as application/json in UTF-8.
         requestContent.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, ApiConstants.JSON_FORMAT);
         var response = await HttpClient.SendAsync(requestContent, cancellationToken).ConfigureAwait(false);
         return JsonConvert.DeserializeObject<FactorResponse>(await response.Content.ReadAsStringAsync());
      }

      public async Task<FactorResponse> EnrollFactorAsync(EnrollFactorRequest request, CancellationToken cancellationToken)
      {
         var content = JsonConvert.SerializeObject(request);
         // Enrolling posts to the collection URL without an id, while activating and resending
         // post to a specific factor.
         var url = $"{ProductionBaseUrl}/mobile/otp/factors";
         var requestContent = new HttpRequestMessage
         {
            Content = new StringContent(content, Encoding.UTF8, ApiConstants.JSON_FORMAT),
            Method = HttpMethod.Post,
            RequestUri = new Uri(url),
         };

         var response = await HttpClient.SendAsync(requestContent, cancellationToken).ConfigureAwait(false);
         return JsonConvert.DeserializeObject<FactorResponse>(await response.Content.ReadAsStringAsync());
      }

      public async Task<FactorResponse> ResendFactorAsync(ResendFactorRequest request, CancellationToken cancellationToken)
      {
         var content = JsonConvert.SerializeObject(request);
         // This is the same URL and method as activation, so the two calls differ only in the
         // request type that is serialized.
         var url = $"{ProductionBaseUrl}/mobile/otp/factors/{request.FactorId}";
         var requestContent = new HttpRequestMessage
         {
            Content = new StringContent(content, Encoding.UTF8, ApiConstants.JSON_FORMAT),
            Method = HttpMethod.Post,
            RequestUri = new Uri(url),
         };

         var response = await HttpClient.SendAsync(requestContent, cancellationToken).ConfigureAwait(false);
         return JsonConvert.DeserializeObject<FactorResponse>(await response.Content.ReadAsStringAsync());
      }

      public async Task RemoveFactorAsync(FactorType factorType, CancellationToken cancellationToken)
      {
         // The enum's numeric value becomes the id, so a member whose value is 2 targets
         // .../mobile/otp/factors/2.
         var factorId = (int)factorType;
         var requestContent = new HttpRequestMessage { Method = HttpMethod.Delete, RequestUri = new Uri($"{ProductionBaseUrl}/mobile/otp/factors/{factorId}") };
         // For that example the header value is {"removeFactorId":"2"}, which carries the id as a
         // JSON string rather than a number.
         requestContent.Headers.Add("Client-Inputs", JsonConvert.SerializeObject(new { removeFactorId = $"{factorId}" }));
         // A failed removal throws instead of returning normally.
         var response = await HttpClient.SendAsync(requestContent, cancellationToken).ConfigureAwait(false);
         response.EnsureSuccessStatusCode();
      }
   }
}
