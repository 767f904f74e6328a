/*
 * Calls remote endpoints for accounts, wallets, payments, profiles, subscriptions and account
 * linking over HTTP, and turns their responses into model objects. Most methods first ask a
 * configuration service for a base URL and then append a path or a query string. Most of them then
 * send the request through RetryPollyPolicy.HandleAsync using the HttpClient handed to
 * BaseService. On a success status the body goes to DeserializeResponse<T>. On failure most
 * methods throw the exception that HandleErrorResponse yields, while a few return null or false
 * instead. RegisterAsync and UpdateLinkedAccountAsync also store the returned claims token through
 * ITokenService, which is state that outlives the call.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using Newtonsoft.Json;
using System;
using MvvmCross.Logging;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// Declares no fields; the HttpClient passed to the constructor is handed to BaseService and
    /// used from there by every method except GetStatementFileAsync.
    /// </summary>
    public sealed class ProfileService : BaseService, IProfileService
    {
        /// <summary>
        /// Only forwards both dependencies to BaseService; nothing else is set up here.
        /// </summary>
        public ProfileService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
        }

        /// <summary>
        /// Fetches one account by appending aid as the last path segment of the detail URL, so aid
        /// "A1" gives "{base}/A1".
        /// </summary>
        public async Task<Account> GetAccountDetailsAsync(string aid, CancellationToken cancelationToken)
        {
            string requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetAPIDetailURLAsync()}/{aid}";
            // The GET is created inside the delegate, so each time RetryPollyPolicy invokes it a
            // new request goes out with the same URL and token.
            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.GetAsync(requestUrl, cancelationToken));

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<Account>(response);
            }
            else
            {
                // The awaited result of HandleErrorResponse is an exception object, and this line
                // throws it, so a failed status never returns normally.
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<List<Wallet>> GetWalletsAsync(string accountNumber, ProductType productType, CancellationToken cancelationToken)
        {
            // systemCode is fixed to the description of SystemOfRecord.SunUS whatever the caller
            // does, and productCode is the enum's description, not its name or number.
            // accountNumber goes into the query as given, with no escaping here.
            string endpointURL = $"{await ConfigurationDataService.GetAccountsWalletsURLAsync()}/getwallets?accountId={accountNumber}&productCode={productType.GetDescription()}&systemCode={SystemOfRecord.SunUS.GetDescription()}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.GetAsync(endpointURL, cancelationToken));

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<List<Wallet>>(response);
            }
            else
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task CreateWalletAsync(CreateWallet wallet, CancellationToken cancellationToken)
        {

            // The wallet is wrapped in a CreateWalletRequest under its request member, so the JSON
            // body carries it nested one level down rather than at the top.
            CreateWalletRequest createWalletRequest = new CreateWalletRequest()
            {
                request = wallet
            };
            // Content is built once, before the delegate, so every invocation of the delegate
            // posts this same content object.
            var requestContent = JsonContentHelper.GetContent(createWalletRequest);
            var requestUrl = $"{await ConfigurationDataService.GetWalletsAPIURLAsync()}/create";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken));

            // A success returns nothing, and the response body is not read; only a failed status
            // throws.
            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        /// <summary>
        /// Unlike the other wallet calls, a non-success status is reported as false rather than
        /// thrown. Exceptions raised by the call itself or by the policy still propagate to the
        /// caller.
        /// </summary>
        public async Task<bool> DeleteWalletAsync(string accountNumber, string walletId, ProductType productType, CancellationToken cancellationToken)
        {
            // All four identifiers travel in the query string of a DELETE. For example, account
            // "9" and wallet "W2" give
            // ".../delete?accountId=9&productCode=...&systemCode=...&walletId=W2".
            var requestUrl = $"{await ConfigurationDataService.GetWalletsAPIURLAsync()}/delete?accountId={accountNumber}&productCode={productType.GetDescription()}&systemCode={SystemOfRecord.SunUS.GetDescription()}&walletId={walletId}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.DeleteAsync(requestUrl, cancellationToken));

            return response.IsSuccessStatusCode;
        }

        public async Task EditWalletAsync(EditWallet wallet, CancellationToken cancellationToken)
        {
            // Mirrors CreateWalletAsync but posts to the modify path, nesting the wallet under
            // request in the same way.
            EditWalletRequest editWalletRequest = new EditWalletRequest()
            {
                request = wallet
            };

            var requestContent = JsonContentHelper.GetContent(editWalletRequest);
            var requestUrl = $"{await ConfigurationDataService.GetWalletsAPIURLAsync()}/modify";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<PayoffQuote> GetPayoffQuoteAsync(string aid, CancellationToken cancellationToken)
        {
            // Builds "{activeLoansBase}/{aid}/PayOffQuote"; GetContractTermsAsync and
            // GetRenewalTokenAsync use the same base with a different last segment.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetActiveLoansApiAsync()}/{aid}/PayOffQuote";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancellationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<PayoffQuote>(response);
            }

            // Reached only when the status is not a success, since the success branch has already
            // returned.
            throw await HandleErrorResponse(response);
        }

        public async Task<ContractTerms> GetContractTermsAsync(string aid, CancellationToken cancellationToken)
        {
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetActiveLoansApiAsync()}/{aid}/ContractTerms";

            var response = await RetryPollyPolicy.HandleAsync(async () => {
                return await HttpClient.GetAsync(requestUrl, cancellationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<ContractTerms>(response);
            }

            throw await HandleErrorResponse(response);
        }

        public async Task<OneTimeTokenResponse> GetRenewalTokenAsync(OneTimeTokenRequest request, CancellationToken cancellationToken)
        {
            var requestContent = JsonContentHelper.GetContent(request);
            // The account number in the path comes from the request itself, and the same request
            // object is also posted as the JSON body.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetActiveLoansApiAsync()}/{request.AccountNumber}/RenewalToken";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<OneTimeTokenResponse>(response);
            }

            throw await HandleErrorResponse(response);
        }

        public async Task<UserProfileResponse> GetUserProfileAsync(CancellationToken cancelationToken)
        {
            // No user identifier is added to the URL, and no body is sent.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetUserProfileApiBaseUrlAsync()}/GetUserProfile";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancelationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<UserProfileResponse>(response);
            }

            throw await HandleErrorResponse(response);
        }

        public async Task UpdateUserPasswordAsync(CancellationToken cancelationToken)
        {
            // Sends a GET with no body or parameters to the UpdateUserPassword path; the method
            // returns nothing and reports failure only by throwing.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetUserProfileApiBaseUrlAsync()}/UpdateUserPassword";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancelationToken);
            });

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task UpdateContactInfoAsync(UpdateContactInfoRequest request, CancellationToken cancelationToken)
        {
            // Posts the whole UpdateContactInfoRequest as JSON; only the status is checked, and no
            // response body is read.
            var requestContent = JsonContentHelper.GetContent(request);
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetUserProfileApiBaseUrlAsync()}/UpdateContactInfo";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
                await HttpClient.PostAsync(requestUrl, requestContent, cancelationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task DeleteProfileAsync(CancellationToken cancelationToken)
        {
            // The profile deleted is the signed-in user's, whom the server knows from the request.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetUserProfileApiBaseUrlAsync()}/DeleteProfile";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
                await HttpClient.DeleteAsync(requestUrl, cancelationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<List<TransactionHistory>> GetTransactionHistoryAsync(string accountNumber, ProductType productType, CancellationToken cancellationToken)
        {
            var url = await MessagingCenter.ConfigurationDataService.GetTransactionHistoryApiAsync();
            // For example, account "55" and a product type whose description is "X" give
            // "{url}?accountNumber=55&productType=X".
            var requestUrl = $"{url}?accountNumber={accountNumber}&productType={productType.GetDescription()}";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancellationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<List<TransactionHistory>>(response);
            }
            else
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<List<PaymentHistory>> GetPaymentHistoryAsync(string accountNumber, ProductType productType, CancellationToken cancelationToken)
        {
            // Same shape as GetTransactionHistoryAsync, but against the payment history base URL
            // and returning PaymentHistory items.
            var url = await MessagingCenter.ConfigurationDataService.GetPaymentHistoryApiAsync();
            var requestUrl = $"{url}?accountNumber={accountNumber}&productType={productType.GetDescription()}";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancelationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<List<PaymentHistory>>(response);
            }
            else
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<string> CreatePaymentAsync(PaymentRequest paymentRequest, CancellationToken cancelationToken)
        {
            var requestContent = JsonContentHelper.GetContent(paymentRequest);
            // The payments base URL is used unchanged as the POST target; DeletePaymentAsync
            // reuses it with query parameters for its DELETE.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetPaymentsApiAsync()}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PostAsync(requestUrl, requestContent, cancelationToken));

            if (response.IsSuccessStatusCode)
            {
                // The success body is deserialized as a JSON string value, and that string is
                // returned directly.
                return await DeserializeResponse<string>(response);
            }
            else
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task DeletePaymentAsync(string paymentID, string productType, string accountNumber, CancellationToken cancelationToken)
        {
            // productType arrives already as a string and is placed in the query unchanged, unlike
            // the methods that take the enum and call GetDescription.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetPaymentsApiAsync()}?accountNumber={accountNumber}&paymentId={paymentID}&productType={productType}";
            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.DeleteAsync(requestUrl, cancelationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        /// <summary>
        /// Failure is soft here: any non-success status returns null, so callers must check for it,
        /// while exceptions from the request itself still propagate. vehicleYear is written into
        /// modelYear as its decimal digits.
        /// </summary>
        public async Task<VehicleImageInformation> GetVehicleImageAsync(string vin, long vehicleYear, CancellationToken cancellationToken)
        {
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetVehicleImagesApiUrlAsync()}?vin={vin}&modelYear={vehicleYear}";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancellationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<VehicleImageInformation>(response);
            }
            else
            {
                return null;
            }
        }

        public async Task<AccountIndicators> GetAccountIndicatorsAsync(string accountNumber, string roleCode = null, CancellationToken cancellationToken = default)
        {
            // Sent directly through HttpClient rather than through RetryPollyPolicy, and a failed
            // status returns null instead of throwing.
            var finalUrl = $"{await MessagingCenter.ConfigurationDataService.GetProfileAccountIndicators()}/{accountNumber}";
            // Only null skips the parameter, so an empty roleCode still appends "?roleCode=" with
            // no value. For example, account "7" and role "C" give "{base}/7?roleCode=C".
            if (roleCode != null)
            {
                finalUrl = $"{finalUrl}?roleCode={roleCode}";
            }

            var response = await HttpClient.GetAsync(finalUrl, cancellationToken);

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<AccountIndicators>(response);
            }
            else
            {
                return null;
            }
        }

        public async Task<List<StatementDates>> GetAvailableInteractiveStatementsAsync(string accountNumber, SystemOfRecord systemOfRecord, string roleCode, CancellationToken cancellationToken)
        {
            // The URL gets a trailing slash, and the filter travels in a POST body instead of the
            // query string.
            var finalUrl = $"{await MessagingCenter.ConfigurationDataService.GetAvailableInteractiveStatementsApiAsync()}/";

            StatementDateRequest request = new StatementDateRequest()
            {
                accountId = accountNumber,
                source = systemOfRecord.GetDescription(),
                roleCode = roleCode
            };

            var requestContent = JsonContentHelper.GetContent(request);

            // Not wrapped in RetryPollyPolicy; a failed status gives null below rather than an
            // exception.
            var response = await HttpClient.PostAsync(finalUrl, requestContent, cancellationToken);

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<List<StatementDates>>(response);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Downloads from a full URL supplied by the caller rather than one built from
        /// configuration. It uses a new HttpClient instead of the injected one, so headers and
        /// handlers set on the shared client don't apply. No cancellation token is accepted, so the
        /// timeout set below is the only limit.
        /// </summary>
        public async Task<Stream> GetStatementFileAsync(string downloadUrl)
        {
            var handler = new NativeMessageHandler();

            // Passing false means that disposing this client leaves the handler undisposed.
            var restClient = new HttpClient(handler, false);

            // The key from ConfigurationDataService.GetPoliceyAPIKey is added as a default header,
            // so it goes out with this download request.
            restClient.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", ConfigurationDataService.GetPoliceyAPIKey());

            // Specifying a 180 second timeout
            restClient.Timeout = new TimeSpan(0, 0, 180);
            // Returns the response body as a stream; reading and disposing it is left to the
            // caller.
            return await restClient.GetStreamAsync(downloadUrl);
        }

        public async Task<PaperlessUpdateResponse> UpdatePaperlessSettingsAsync(UpdatePaperlessRequest request, CancellationToken cancellationToken)
        {
            // The URL from configuration is used as is, with no path added. There is no
            // RetryPollyPolicy wrapping, and a failed status returns null instead of throwing.
            var url = await ConfigurationDataService.GetPaperlessSettingsURLAsync();

            var requestContent = JsonContentHelper.GetContent(request);

            var response = await HttpClient.PostAsync(url, requestContent, cancellationToken);

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<PaperlessUpdateResponse>(response);
            }
            else
            {
                return null;
            }
        }

        public async Task UpdateAutoPayPlanAsync(string accountNumber, bool isPaperless, CancellationToken cancellationToken)
        {
            var url = $"{await MessagingCenter.ConfigurationDataService.GetAccountAPIBaseURL()}/{accountNumber}/autopay";

            // The body has a single property, auto, taken from isPaperless; true sends an object
            // whose auto is true.
            var request = new
            {
                auto = isPaperless
            };

            var requestContent = JsonContentHelper.GetContent(request);

            // The PATCH goes to "{accountBase}/{accountNumber}/autopay".
            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PatchAsync(url, requestContent, cancellationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task CreateRecurringPaymentAsync(RecurringPaymentRequest recurringPayment, string initialDebitAccount, CancellationToken cancellationToken)
        {
            // The body nests the copied fields under recurringPayment, next to
            // initialDebitAccount. Only the eleven listed fields are sent, so a field added to
            // RecurringPaymentRequest is not sent until it is also added here. A null
            // recurringPayment throws before any request is made.
            var request = new
            {
                initialDebitAccount = initialDebitAccount,
                recurringPayment = new
                {
                    accountNumber = recurringPayment.accountNumber,
                    productType = recurringPayment.productType,
                    debitAmount = recurringPayment.debitAmount,
                    debitSource = recurringPayment.debitSource,
                    recurringScheduleFrequency = recurringPayment.recurringScheduleFrequency,
                    recurringScheduleDayOfMonth = recurringPayment.recurringScheduleDayOfMonth,
                    recurringScheduleStartDate = recurringPayment.recurringScheduleStartDate,
                    recurringScheduleEndDate = recurringPayment.recurringScheduleEndDate,
                    recurringScheduleType = recurringPayment.recurringScheduleType,
                    recurringAutoPayFlag = recurringPayment.recurringAutoPayFlag,
                    recurringPaymentType = recurringPayment.recurringPaymentType

                }
            };

            var requestContent = JsonContentHelper.GetContent(request);
            // Posts to the recurring payments base URL unchanged; GetRecurringPaymentDetailsAsync
            // and UpdateRecurringPaymentAsync use the same base with query strings.
            var requestUrl = $"{await MessagingCenter.ConfigurationDataService.GetRecurringPaymentsApiAsync()}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<RecurringPayment> GetRecurringPaymentDetailsAsync(string accountNumber, ProductType productType, CancellationToken cancellationToken)
        {
            // The account number and the product type's description go in the query of a GET on
            // the same base that CreateRecurringPaymentAsync posts to.
            string endpointURL = $"{await MessagingCenter.ConfigurationDataService.GetRecurringPaymentsApiAsync()}?accountNumber={accountNumber}&productType={productType.GetDescription()}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.GetAsync(endpointURL, cancellationToken));

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<RecurringPayment>(response);
            }
            else
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task UpdateRecurringPaymentAsync(string productType, string recurringScheduleId, string accountNumber, CancellationToken cancelationToken)
        {
            var url = $"{await MessagingCenter.ConfigurationDataService.GetRecurringPaymentsApiAsync()}?accountNumber={accountNumber}&productType={productType}&recurringScheduleId={recurringScheduleId}";

            // The PATCH sends null content, so everything the server needs is in the query string,
            // with productType and recurringScheduleId passed as given.
            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PatchAsync(url, null, cancelationToken));

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task RegisterAsync(LinkAccount linkAccount, CancellationToken cancellationToken)
        {
            // Posts the LinkAccount as JSON and, on success, reads a ClaimsTokenResponse from the
            // response body.
            var requestContent = JsonContentHelper.GetContent(linkAccount);
            var requestUrl = $"{await ConfigurationDataService.GetAuthenticationAPIBaseURLAsync()}/Register";
            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken);
            });

            // The status is checked first, so a failed response is never deserialized or stored as
            // a token.
            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }

            var claimsToken = await DeserializeResponse<ClaimsTokenResponse>(response);
            // ITokenService is resolved from the MvvmCross container at call time rather than
            // supplied through the constructor.
            var tokenService = Mvx.IoCProvider.Resolve<ITokenService>();

            // The token is stored under UserObject.ClaimsTokenKey, the same key that
            // UpdateLinkedAccountAsync writes to.
            await tokenService.AddTokenAsync(UserObject.ClaimsTokenKey, claimsToken);
        }


        public async Task UpdateLinkedAccountAsync(string accountNumber, CancellationToken cancelationToken)
        {
            // Resolved before the request, so if the service cannot be resolved the method fails
            // before anything is sent.
            var tokenService = Mvx.IoCProvider.Resolve<ITokenService>();
            var requestUrl = $"{await ConfigurationDataService.GetAuthenticationAPIBaseURLAsync()}/UpdateLinkedAccount?accountNumber={accountNumber}";

            var response = await RetryPollyPolicy.HandleAsync(async () => {
                // PATCH with null content; the account number travels only in the query string.
                return await HttpClient.PatchAsync(requestUrl, null, cancelationToken);
            });

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }

            var claimsTokenTask = DeserializeResponse<ClaimsTokenResponse>(response);
            // The task is awaited straight away, which is the same as awaiting DeserializeResponse
            // directly.
            var claimsToken = await claimsTokenTask;

            await tokenService.AddTokenAsync(UserObject.ClaimsTokenKey, claimsToken);

            // The account display cache is cleared only after the new token is stored; if storing
            // throws, the cache stays as it was.
            ConfigurationDataService.DeleteAccountDisplayCache();
        }

        public async Task UnlinkAccountAsync(AccountUnlinkRequest request, CancellationToken cancellationToken)
        {
            // Same request pattern as RegisterAsync, but nothing from the response is read or
            // stored on success.
            var requestContent = JsonContentHelper.GetContent(request);
            var requestUrl = $"{await ConfigurationDataService.GetAuthenticationAPIBaseURLAsync()}/UnlinkAccount";
            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken);
            });

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<List<Subscription>> GetSubscriptionsAsync(CancellationToken cancelationToken)
        {
            // The subscription base URL is used as is for the list; UpdateSubscriptionAsync and
            // SendSubscriptionSurveyAsync append their own paths to it.
            string endpointURL = $"{await ConfigurationDataService.GetSubscriptionAPIURLAsync()}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.GetAsync(endpointURL, cancelationToken));

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<List<Subscription>>(response);
            }
            else
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task UpdateSubscriptionAsync(SubscriptionsRequest request, CancellationToken cancellationToken)
        {
            var requestContent = JsonContentHelper.GetContent(request);
            // The whole SubscriptionsRequest is sent as a PATCH to "/notificationPreferences"
            // under the subscription base.
            var url = $"{await ConfigurationDataService.GetSubscriptionAPIURLAsync()}/notificationPreferences";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.PatchAsync(url, requestContent, cancellationToken);
            });

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        /// <summary>
        /// Has no access modifier, so it is private to this class. The body is a single
        /// showClientSurvey flag set from optIn, sent as a PATCH to "/surveyPreferences".
        /// </summary>
        async Task SendSubscriptionSurveyAsync(bool optIn, CancellationToken cancellationToken)
        {
            var request = new
            {
                showClientSurvey = optIn
            };
            var requestContent = JsonContentHelper.GetContent(request);
            var url = $"{await ConfigurationDataService.GetSubscriptionAPIURLAsync()}/surveyPreferences";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.PatchAsync(url, requestContent, cancellationToken);
            });

            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }
        }

        public async Task<SurveyEligibilityResponse> GetSurveyEligibilityAsync(CancellationToken cancellationToken)
        {
            // Appends a fixed path segment to the eligibility base URL, so no caller input changes
            // the request.
            var requestUrl = $"{await ConfigurationDataService.GetSurveyApiEligibilityUrlAsync()}/GSCC_Mobile_Notification_Flow";

            var response = await RetryPollyPolicy.HandleAsync(async () =>
            {
                return await HttpClient.GetAsync(requestUrl, cancellationToken);
            });

            if (response.IsSuccessStatusCode)
            {
                return await DeserializeResponse<SurveyEligibilityResponse>(response);
            }

            throw await HandleErrorResponse(response);
        }

        /// <summary>
        /// Returns only the IsDealer flag from the body; a failed status throws rather than
        /// reporting false.
        /// </summary>
        public async Task<bool> IsDealerUserAsync(CancellationToken cancellationToken)
        {
            var url = $"{await ConfigurationDataService.GetIsDealerURLAsync()}";

            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.GetAsync(url, cancellationToken));
            if (response.IsSuccessStatusCode)
            {
                var dealerResponse = await DeserializeResponse<IsDealerResponse>(response);

                return dealerResponse.IsDealer;
            }

            throw await HandleErrorResponse(response);
        }

        /// <summary>
        /// Posts the NextGenDebitRequest as JSON to the URL from configuration, used unchanged.
        /// </summary>
        public async Task<NextGenDebitResponse> CreateNextGenAsync(NextGenDebitRequest nextGenRequest, CancellationToken cancellationToken)
        {
            var url = await MessagingCenter.ConfigurationDataService.GetNextGenApiAsync();
            var requestContent = JsonContentHelper.GetContent(nextGenRequest);
            var response = await RetryPollyPolicy.HandleAsync(async () => await HttpClient.PostAsync(url, requestContent, cancellationToken));

            // The status is checked before the body is read, so NextGenDebitResponse is
            // deserialized and returned only on success.
            if (!response.IsSuccessStatusCode)
            {
                throw await HandleErrorResponse(response);
            }

            return await DeserializeResponse<NextGenDebitResponse>(response);
        }

    }
}
