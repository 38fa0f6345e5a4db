/*
 * Sends device, traveller, trip, transaction and pass requests to the MARS API through
 * IMarsApiClient, building paths from the format templates below and serialising bodies with
 * Json.NET. The device id lives in preferences: RegisterDeviceAsync stores it,
 * UnregisterDeviceAsync removes it, GetTransaction and GetTransactions always read it, and both
 * AssignTravellerToDeviceAsync overloads read it when given none. Fetched transactions flow into
 * the transactions repository, which also answers GetTransactions when not forced or when the
 * server fails, and supplies the baseline for IsDataModified. Failures are reported to the
 * tracking service; some methods stop there, others throw validation or unexpected-response
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.RefundCalculator.Services.Validators;
using LantaVo.Portable.RefundTracker.Services.DataModel;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using DeviceInstallation = LantaVo.Portable.RefundTracker.Services.DataModel.DeviceInstallation;

namespace LantaVo.Portable.RefundTracker.Services
{
    /// <summary>
    /// Use this service to take advantage of the MARS system
    /// </summary>
    public class MarsService : IMarsService
    {
        /// <summary>
        /// Path templates filled by string.Format, where {0} is the device id unless noted; for
        /// example the trip template with device "d1" and trip "t9" gives "/device/d1/trip/t9".
        /// Arguments are inserted as given, with no escaping.
        /// </summary>
        private static readonly string PathToRegisterDevice = "/device/{0}";            
        private static readonly string PathToAssignTripToDevice = "/device/{0}/trip/{1}";
        private static readonly string PathToGetTravellerDeviceTransactions = "/device/{0}/traveller/transaction";        
        private static readonly string PathToPostTraveller = "/traveller";        
        private static readonly string PathToAssignPassportScanToDevice = "/device/{0}/traveller";
        private static readonly string PathToAssignTravellerToDevice = "/device/{0}/traveller/{1}";
        private static readonly string PathToAssignTransactionToDevice = "/device/{0}/transaction/{1}";
        /// <summary>
        /// Takes the pass type identifier first and then the document id.
        /// </summary>
        private static readonly string PathToPassFileDowndload = "/passbook/{0}/{1}";	
        private static readonly string PathToGetTraveller = "/traveller";
        private const string PassTypeIdentifier = "pass.com.cyronia.ios.CyroNia";

        private readonly IMarsApiClient _marsApiClient;
        private readonly ITrackingService _trackingService;
        private readonly IPreferencesService _preferencesService;
        private readonly IResourceService _resourceService;
        private readonly ITransactionsRepository _transactionsRepository;
        private readonly IRefundCalculatorValidator _validator;

        /// <summary>
        /// True only when a non-empty device id is stored; a null preferences service also gives
        /// false, because ?. yields null.
        /// </summary>
        public bool IsDeviceRegistered => !string.IsNullOrEmpty(_preferencesService?.GetString(SettingsKeys.DeviceSettingsDeviceId));

        /// <summary>
        /// Null when no id is stored or there is no preferences service.
        /// </summary>
        private string DeviceId => _preferencesService?.GetString(SettingsKeys.DeviceSettingsDeviceId);

        public MarsService(IMarsApiClient marsApiClient, ITrackingService trackingService, IPreferencesService preferencesService, IResourceService resourceService, ITransactionsRepository transactionsRepository, IRefundCalculatorValidator validator)
        {                       
            _trackingService = trackingService;            
            _preferencesService = preferencesService;          
            _resourceService = resourceService;
            _marsApiClient = marsApiClient;
            _transactionsRepository = transactionsRepository;
            _validator = validator;
        }

        /// <summary>
        /// A failed POST is only tracked, under the device-registration event, and no exception
        /// reaches the caller.
        /// </summary>
        public async Task CreateTraveller(TravellerCreate createModel)
        {
            var jsonBody = JsonConvert.SerializeObject(createModel);

            var result = await _marsApiClient.PostAsync(PathToPostTraveller, jsonBody);

            if (!result.IsSuccessStatusCode)
            {
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Register_Device, TrackingStatics.Parameter_Api_Mars_Registration_Failed);
            }
        }

        public async Task RegisterDeviceAsync(string deviceId, DeviceInstallation deviceInfo)
        {
            // Returns without any request when the new payload has no push token but one was
            // stored earlier; a first registration without a token still goes through.
            if (string.IsNullOrEmpty(deviceInfo.PushToken) && !string.IsNullOrEmpty(_preferencesService.GetString(SettingsKeys.DeviceSettingsPushToken)))
            {
                return;
            }

            // Despite its name this holds the request path, not JSON.
            var json = string.Format(PathToRegisterDevice, deviceId);
            var jsonBody = JsonConvert.SerializeObject(deviceInfo);

            var registrationResult = await _marsApiClient.PutContentAsync(json, jsonBody);
            // A failed PUT is tracked, but the method carries on to the preference writes below.
            if (!registrationResult.IsSuccessStatusCode)
            {
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Register_Device, TrackingStatics.Parameter_Api_Mars_Registration_Failed);
            }

            // The id and token are stored whatever the PUT returned, so IsDeviceRegistered becomes
            // true even after a failed registration; empty values leave earlier ones in place.
            if (!string.IsNullOrEmpty(deviceId))
            {
                _preferencesService.SetString(SettingsKeys.DeviceSettingsDeviceId, deviceId);
            }

            if (!string.IsNullOrEmpty(deviceInfo.PushToken))
            {
                _preferencesService.SetString(SettingsKeys.DeviceSettingsPushToken, deviceInfo.PushToken);
            }
        }

        public async Task UnregisterDeviceAsync(string deviceId)
        {
            // A null or empty argument falls back to the stored id; with neither, no request is
            // sent.
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = _preferencesService.GetString(SettingsKeys.DeviceSettingsDeviceId);
                if (string.IsNullOrEmpty(deviceId))
                {
                    return;
                }
            }
            var url = string.Format(PathToRegisterDevice, deviceId);
            var response = await _marsApiClient.DeleteAsync(url);

            // A 404 is handled like success: the stored id is cleared, even if the id passed in
            // differs from it. Other failures keep the stored id, so a later call can try again.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Unregister_Device, TrackingStatics.Parameter_Api_Mars_Device_Not_Found);
                _preferencesService.RemoveKey(SettingsKeys.DeviceSettingsDeviceId);
            }
            else if (!response.IsSuccessStatusCode)
            {
                var jsonContent = await response.Content.ReadAsStringAsync();
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Unregister_Device, TrackingStatics.Parameter_Api_Mars_Unregistration_Failed);
            }
            else
            {
                _preferencesService.RemoveKey(SettingsKeys.DeviceSettingsDeviceId);
            }
        }

        /// <summary>
        /// Uses deviceId exactly as given, with no fallback to the stored id; failure is only
        /// tracked.
        /// </summary>
        public async Task AssignTripToDeviceAsync(string deviceId, string tripReferenceId)
        {
            var url = string.Format(PathToAssignTripToDevice, deviceId, tripReferenceId);

            var result = await _marsApiClient.PutAsync(url);

            if (!result.IsSuccessStatusCode)
            {                
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Assign_Trip_To_Device, TrackingStatics.Parameter_Api_Mars_Bad_Request);
            }   
        }

        /// <summary>
        /// Returns the raw status so the caller can act on it; 409 Conflict is not tracked as a
        /// failure, while every other non-success code is.
        /// </summary>
        public async Task<HttpStatusCode> AssignTravellerToDeviceAsync(string deviceId, TravellerCreate travellerCreate)
        {
            var url = string.Format(PathToAssignPassportScanToDevice, string.IsNullOrEmpty(deviceId) ? DeviceId : deviceId);
            var jsonBody = JsonConvert.SerializeObject(travellerCreate);

            var result = await _marsApiClient.PutContentAsync(url, jsonBody);

            if (!result.IsSuccessStatusCode && result.StatusCode != HttpStatusCode.Conflict)
            {
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Assign_Traveller_To_Device, TrackingStatics.Parameter_Api_Mars_Bad_Request);                
            }

            return result.StatusCode;
        }

        /// <summary>
        /// Same device id fallback as the overload above, but names the traveller by tpid in the
        /// path, sends no body and returns nothing.
        /// </summary>
        public async Task AssignTravellerToDeviceAsync(string deviceId, long tpid)
        {
            var resolvedDeviceId = string.IsNullOrEmpty(deviceId) ? DeviceId : deviceId;

            var url = string.Format(PathToAssignTravellerToDevice, resolvedDeviceId, tpid);

            var result = await _marsApiClient.PutAsync(url);

            if (!result.IsSuccessStatusCode)
            {
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Assign_Traveller_To_Device, TrackingStatics.Parameter_Api_Mars_Bad_Request);                
            }
        }

        /// <summary>
        /// On a success status with a body that parses to a document, marks it first-loaded, hands
        /// it to the repository, which ignores it if that DocId is already cached, and returns it.
        /// Every other outcome, including a success with an empty body, is tracked and ends in an
        /// exception.
        /// </summary>
        public async Task<RefundDocument> GetTransaction(string docId, decimal purchaseAmount, string language)
        {
            var assignTransactionUrl = string.Format(PathToAssignTransactionToDevice, DeviceId, docId);
            // The amount is formatted by ConvertAmountToString before it goes into the query.
            var qsAmount = QueryStringBuilder.BuildPurchaseAmountQueryString(purchaseAmount.ConvertAmountToString());
            // An empty language passes null instead of a language query part.
            var qsLang = string.IsNullOrEmpty(language)? null: QueryStringBuilder.BuildLanguageQueryString(language);

            var httpMessageResponse = await _marsApiClient.GetRequestAsync(assignTransactionUrl, qsAmount, qsLang);

            if (httpMessageResponse.IsSuccessStatusCode)
            {
                var content = await httpMessageResponse.Content.ReadAsStringAsync();
                var transaction = JsonConvert.DeserializeObject<RefundDocument>(content);
                if (transaction != null)
                {
                    transaction.IsFirstTimeLoaded = true;                    
                    _transactionsRepository.Add(transaction);
                    return transaction;
                }
            }
            _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Assign_Transaction_To_Device, TrackingStatics.Parameter_Api_Mars_Bad_Request);

            // When the validator reports errors for this response, they are thrown as a
            // ValidationErrorResponseException carrying them.
            var clientValidationError = _validator.GetServerSideValidations(httpMessageResponse);
            if (clientValidationError.HasErrors())
            {
                throw new ValidationErrorResponseException(clientValidationError, nameof(GetTransaction));
            }

            // The catch also receives the exception thrown at the end of the try, as well as a
            // body that fails to parse or parses to null, so callers always get an
            // UnexpectedApiResponseException with the HTTP reason phrase; the server's
            // ErrorDescription only reaches tracking.
            try
            {
                var content = await httpMessageResponse.Content.ReadAsStringAsync();
                var errorResponse = JsonConvert.DeserializeObject<ResponseError>(content);
                _trackingService.TrackException($"MarsService.cs || Unexpected API response || {httpMessageResponse.StatusCode}{errorResponse.ErrorDescription}", false);
                throw new UnexpectedApiResponseException(errorResponse.ErrorDescription);
            }
            catch (Exception exception)
            {
               throw new UnexpectedApiResponseException(httpMessageResponse.ReasonPhrase);
            }
        }

        /// <summary>
        /// Without force, returns the repository contents and makes no request. With force, a
        /// success replaces the stored list with the server's; a failed status or any exception
        /// returns the stored list instead, which may be null when nothing is cached.
        /// </summary>
        public async Task<List<RefundDocument>> GetTransactions(bool force = false, string language = default(string), bool isGuest = true)
        {            
            if (!force)
            {
                return _transactionsRepository.Load();
            }
            else
            {
                var url = string.Format(PathToGetTravellerDeviceTransactions, DeviceId);
                var qsLang = string.IsNullOrEmpty(language) ? null : QueryStringBuilder.BuildLanguageQueryString(language);
                // The guest flag is always sent, while the language part is null when no language
                // is given.
                var qsIsGuest = QueryStringBuilder.BuildIsGuestQueryString(isGuest);

                try
                {
                    var httpMessageResponse = await _marsApiClient.GetRequestAsync(url, qsLang, qsIsGuest);
                    if (httpMessageResponse.IsSuccessStatusCode)
                    {
                        var jsonContent = await httpMessageResponse.Content.ReadAsStringAsync();
                        var transactions = JsonConvert.DeserializeObject<List<RefundDocument>>(jsonContent);
                        // Save replaces the whole stored list, dropping documents added earlier
                        // through Add that the server did not return.
                        _transactionsRepository.Save(transactions);
                        return transactions;
                    }
                    else
                    {
                        _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Get_Transactions_For_Traveller, TrackingStatics.Parameter_Api_Mars_Bad_Request);
                    }
                    return _transactionsRepository.Load();
                }
                catch (Exception ex)
                {
                    // Covers network and parse failures; both the unreachable event and the
                    // exception itself are tracked.
                    _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Get_Transactions_For_Traveller, TrackingStatics.Parameter_Api_Mars_Not_Reachable);
                    _trackingService.TrackException(ex.Message, nonfatal:false, exception: ex);
                    return _transactionsRepository.Load();
                }
            }
        }

        /// <summary>
        /// A 404 means no traveller matches and yields null. Any other failure parses the body as
        /// ResponseError and throws; unlike GetTransaction there is no catch here, so a body that
        /// does not parse or is empty surfaces as a different exception.
        /// </summary>
        public async Task<TravellerModel> GetTravellerAsync(string passportNumber, string countryOfIssue)
        {            
            var queryStringPassportNumber = QueryStringBuilder.BuildPassportQueryString(passportNumber);
            var queryStringCountryOfIssue = QueryStringBuilder.BuildCountryOfIssueQueryString(countryOfIssue);

            var httpMessageResponse = await _marsApiClient.GetRequestAsync(PathToGetTraveller, queryStringPassportNumber, queryStringCountryOfIssue);

            if (httpMessageResponse.IsSuccessStatusCode)
            {
                var content = await httpMessageResponse.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<TravellerModel>(content);
            }
            else if (httpMessageResponse.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            var errorResponse = JsonConvert.DeserializeObject<ResponseError>(await httpMessageResponse.Content.ReadAsStringAsync());
            _trackingService.TrackException($"MarsService.cs || Unexpected API response || {httpMessageResponse.StatusCode}{errorResponse.ErrorDescription}", false);
            throw new UnexpectedApiResponseException(errorResponse.ErrorDescription);
        }

        public async Task<Stream> GetRefundPassAsync(string docId, decimal purchaseAmount, string language)
        {
            // Fills the path with the fixed pass type identifier and the document id.
            var url = string.Format(PathToPassFileDowndload, PassTypeIdentifier, docId);
            var queryStringPurchaseAmount = QueryStringBuilder.BuildPurchaseAmountQueryString(purchaseAmount.ConvertAmountToString());
            // Unlike GetTransaction, the language is not checked for empty before its query part
            // is built.
            var queryStringLanguage = QueryStringBuilder.BuildLanguageQueryString(language);

            var result = await _marsApiClient.GetRefundPassAsync(url, queryStringPurchaseAmount, queryStringLanguage);
            // Failure is tracked and reported as null, so callers must check for it.
            if(result.IsSuccessStatusCode)
            {
                return await result.Content.ReadAsStreamAsync();
            }
            else
            {
                _trackingService.TrackApiResponse(TrackingStatics.Event_Mars_Pass_Download, TrackingStatics.Parameter_Api_Mars_Bad_Request);
                return null;
            }
        }

        /// <summary>
        /// Takes the cached list before a forced fetch and compares the two. If the fetch fails,
        /// GetTransactions returns that same cache, so the comparison finds no change; on success
        /// Save swaps in a new list, leaving cachedData as the old one.
        /// </summary>
        public async Task<bool> IsDataModified(bool isGuest = true)
        {
            var cachedData = _transactionsRepository.Load();
            var newData = await GetTransactions(true, _resourceService.CurrentLanguageCode, isGuest);

            // No cache yet, or no data at all, counts as unmodified rather than changed.
            if (cachedData == null || newData == null)
            {
                return false;
            }

            return CheckForModifications(cachedData.ToArray(), newData.ToArray());
        }

        public void ClearCache()
        {
            _transactionsRepository.ClearCache();
        }

        /// <summary>
        /// Different lengths mean modified; equal lengths are compared position by position with
        /// Utils.TransactionComparer, so order counts: old [A, B] against new [B, A] reports a
        /// change unless the comparer treats A and B as equal.
        /// </summary>
        private bool CheckForModifications(RefundDocument[] oldData, RefundDocument[] newData)
        {
            var isModified = false;

            var comparer = new Utils.TransactionComparer();

            if (oldData.Length != newData.Length)
            {
                isModified = true; // change in number of transactions
            }
            else
            {
                isModified = !newData.SequenceEqual(oldData, comparer); // either new transaction(s), removed transaction(s), or a change in values
            }

            return isModified;
        }

        /// <summary>
        /// Always throws: a ValidationErrorResponseException when the validator finds errors for
        /// the response, otherwise an UnexpectedApiResponseException with the server's
        /// ErrorDescription after tracking it.
        /// </summary>
        private async Task ThrowExceptionForUpdateRefundDocumentsResponse(HttpResponseMessage httpResponseMessage)
        {                                                                                                           
            var clientValidationError = _validator.GetServerSideValidations(httpResponseMessage);
            if (clientValidationError.HasErrors())
            {
                throw new ValidationErrorResponseException(clientValidationError, nameof(ThrowExceptionForUpdateRefundDocumentsResponse));
            }
             
            var errorResponse = JsonConvert.DeserializeObject<ResponseError>(await httpResponseMessage.Content.ReadAsStringAsync());

            _trackingService.TrackException($"MarsService.cs || Unexpected API response || {httpResponseMessage.StatusCode}{errorResponse.ErrorDescription}", false);
            
            throw new UnexpectedApiResponseException(errorResponse.ErrorDescription);
        }
    }
}
