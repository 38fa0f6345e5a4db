/*
 * Fetches refund documents from the Trip API and keeps a local refund documents repository in step
 * with the responses. UpdateOneByOne, UpdateRefundDocumentsAsync and UpdateRefundDetailsAsync each
 * build a path under TripPath, add purchase-amount and language query strings, and send a GET
 * through the API client. On a non-success status they pass the response to
 * ThrowExceptionForUpdateRefundDocumentsResponse, except for a 404 in UpdateOneByOne. Successful
 * bodies go to the response parser, and its output is written to the repository. Connection
 * failures and unexpected errors are tracked, while validation errors pass through unchanged.
 * UpdateAllRefundDocuments instead checks the cached documents against the Mars service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker.Services.Validators;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker.Services
{
    public class TripService : ITripService
    {
        /// <summary>
        /// Base path for requests: document requests append a document id to it directly, and
        /// detail requests go through RefundDetailPath.
        /// </summary>
        private const string TripPath = "/Cyronia/1.0/Trip";
        private readonly IApiClient _apiClient;
        private readonly ITrackingService _trackingService;
        private readonly ITripResponseParser _responseParser;
        private readonly IUpdateRefundDocumentsValidator _updateRefundDocumentsValidator;
        private readonly IRefundDocumentsRepository _refundDocumentsRepository;
        private readonly IPreferencesService _preferencesService;
        private readonly IResourceService _resourceService;
        private readonly IMarsService _marsService;
        /// <summary>
        /// Reads the device id from preferences, giving null when no preferences service was
        /// supplied.
        /// </summary>
        private string DeviceId => _preferencesService?.GetString(SettingsKeys.DeviceSettingsDeviceId);

        /// <summary>
        /// Resolves to TripPath with "/Transaction" appended, i.e. "/Cyronia/1.0/Trip/Transaction";
        /// detail requests add the document id after it.
        /// </summary>
        private string RefundDetailPath = $"{TripPath}/Transaction";
        /// <summary>
        /// Assigned only by UpdateAllRefundDocuments, from the list of cached documents read at the
        /// start of that method.
        /// </summary>
        private HashSet<RefundDocument> _refundDocuments;

        /// <summary>
        /// The Trip API client is stored through the IApiClient field, so requests use only
        /// IApiClient members.
        /// </summary>
        public TripService(
            ITripApiClient apiClient,
            ITrackingService trackingService,
            ITripResponseParser responseParser,
            IUpdateRefundDocumentsValidator updateRefundDocumentsValidator,
            IRefundDocumentsRepository refundDocumentsRepository,
            IPreferencesService preferencesService,
            IResourceService resourceService,
            IMarsService marsService)
        {
            _apiClient = apiClient;
            _trackingService = trackingService;
            _responseParser = responseParser;
            _updateRefundDocumentsValidator = updateRefundDocumentsValidator;
            _refundDocumentsRepository = refundDocumentsRepository;
            _preferencesService = preferencesService;
            _resourceService = resourceService;
            _marsService = marsService;
        }

        /// <summary>
        /// Looks up each cached document in the Mars service by DocId, PurchaseAmount and the
        /// current language code. The document is removed from the cache whenever the service
        /// returns a transaction for it.
        /// </summary>
        public async Task UpdateAllRefundDocuments()
        {
            // check cached Transactions
            IList<RefundDocument> refundDocuments = _refundDocumentsRepository.GetAllRefundDocuments();

            if (refundDocuments != null && refundDocuments.Count > 0)
            {
                foreach (RefundDocument refundDocument in refundDocuments)
                {
                    RefundDocument transaction = await _marsService.GetTransaction(refundDocument.DocId, refundDocument.PurchaseAmount, _resourceService.CurrentLanguageCode);
                    if (transaction != null)
                    {
                        // Removal uses the DocId on the returned transaction, not the one on the
                        // cached document.
                        _refundDocumentsRepository.RemoveFromCache(transaction.DocId);
                    }
                }
            }

            // get recent Transactions
            var allTransactions = await _marsService.GetTransactions(false);
            // The set is built from the list read at the start of the method, not from the recent
            // transactions fetched just above.
            _refundDocuments = new HashSet<RefundDocument>(refundDocuments);
        }

        /// <summary>
        /// Works through the set recursively. Each call takes whichever element the set enumerates
        /// first, requests it, shrinks the set and then calls itself on what remains. For example,
        /// with {A, B, C}, if the response for A lists A and C, both are removed and the next call
        /// handles {B}.
        /// </summary>
        public async Task UpdateOneByOne(HashSet<RefundDocument> hash)
        {
            // Base case of the recursion: an empty set ends the chain without sending a request.
            if (hash.Count == 0)
            {
                return;
            }

            var refundDoc = hash.FirstOrDefault();
            var documentId = refundDoc.DocId;
            var amount = refundDoc.PurchaseAmount;

            var validations = _updateRefundDocumentsValidator.GetClientSideValidations(documentId, amount);
            try
            {
                var purchaseAmountQueryString = QueryStringBuilder.BuildPurchaseAmountQueryString(amount.ConvertAmountToString());
                var languageQueryString = QueryStringBuilder.BuildLanguageQueryString(_resourceService.CurrentLanguageCode);

                var path = $"{TripPath}/{documentId}";
                HttpResponseMessage httpResponseMessage = await _apiClient.GetRequestAsync(path, purchaseAmountQueryString, languageQueryString);

                // A 404 drops the document from both the cache and the working set, and the
                // response is not parsed.
                if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    _refundDocumentsRepository.RemoveFromCache(documentId);
                    if (refundDoc != null && hash.Contains(refundDoc))
                    {
                        hash.Remove(refundDoc);
                    }
                }
                else
                {

                    // ThrowExceptionForUpdateRefundDocumentsResponse throws on every path, so the
                    // lines after this check run only for successful responses.
                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        await ThrowExceptionForUpdateRefundDocumentsResponse(httpResponseMessage);
                    }

                    _trackingService.TrackApiResponse(TrackingStatics.Event_APICall_TRIP_DocID, TrackingStatics.Parameter_API_TRIP_DocIdFound);
                    var responseContentAsString = await httpResponseMessage.Content.ReadAsStringAsync();
                    IList<GroupedRefundDocuments> listGroupedRefundDocuments = _responseParser.ParseListGroupedRefundDocumentsDto(responseContentAsString);
                    _refundDocumentsRepository.Update(listGroupedRefundDocuments);

                    // DocIds of every document across all returned groups. Any set member with a
                    // matching id is covered by this response and needs no request of its own.
                    List<string> allalldocid = listGroupedRefundDocuments.SelectMany(group => group.RefundDocuments).Select(r => r.DocId).ToList();

                    // An empty response matches nothing in the set, so the requested document is
                    // removed directly to make the set shrink.
                    if (allalldocid.Count == 0)
                    {
                        hash.Remove(refundDoc);
                    }
                    else
                    {
                        foreach (var docId in allalldocid)
                        {
                            var rdoc = hash.FirstOrDefault(r => r.DocId == docId);
                            if (rdoc != null)
                            {
                                hash.Remove(rdoc);
                            }
                        }
                    }
                }

                // The recursive call sits inside the try, so failures from later calls pass
                // through the same catch clauses.
                await UpdateOneByOne(hash);
            }
            catch (ApiConnectionFailureException e)
            {
                _trackingService.TrackException($"API connection failure: {e.Message}", isFatal: false, exception: e);
                throw;
            }
            catch (ValidationErrorResponseException)
            {
                throw;
            }
            catch (Exception e)
            {
                _trackingService.TrackException($"Unexpected API response from Trip API ({e.Message})", isFatal: false, exception: e);
                throw new UnexpectedApiResponseException(e.Message, e);
            }
        }

        /// <summary>
        /// Loads the grouped documents for one document id and amount and marks the matching
        /// document as first-time loaded and selected. It then stores all returned groups and links
        /// the trip to the device.
        /// </summary>
        public async Task UpdateRefundDocumentsAsync(string documentId, decimal amount)
        {
            // Client-side validation runs before the try block, so its
            // ValidationErrorResponseException reaches the caller directly.
            var validations = _updateRefundDocumentsValidator.GetClientSideValidations(documentId, amount);
            if (validations.HasErrors())
            {
                throw new ValidationErrorResponseException(validations, "UpdateRefundDocumentsAsync");
            }
            try
            {
                var purchaseAmountQueryString = QueryStringBuilder.BuildPurchaseAmountQueryString(amount.ConvertAmountToString());
                var languageQueryString = QueryStringBuilder.BuildLanguageQueryString(_resourceService.CurrentLanguageCode);

                var path = $"{TripPath}/{documentId}";
                var responseAsync = await _apiClient.GetRequestAsync(path, purchaseAmountQueryString, languageQueryString);
                var httpResponseMessage = responseAsync;
                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    await ThrowExceptionForUpdateRefundDocumentsResponse(httpResponseMessage);
                }

                _trackingService.TrackApiResponse(TrackingStatics.Event_APICall_TRIP_DocID, TrackingStatics.Parameter_API_TRIP_DocIdFound);
                var responseContentAsString = await httpResponseMessage.Content.ReadAsStringAsync();
                IList<GroupedRefundDocuments> listGroupedRefundDocuments = _responseParser.ParseListGroupedRefundDocumentsDto(responseContentAsString);
                // First throws when no document matches both DocId and amount, and that exception
                // falls to the general catch and comes out as UnexpectedApiResponseException.
                // Because of the null-conditional, the whole chain yields null when the parser
                // returns null.
                RefundDocument refundDocument = listGroupedRefundDocuments?.SelectMany(g => g.RefundDocuments).First(r => r.DocId == documentId && r.PurchaseAmount == amount);
                if (refundDocument != null)
                {
                    refundDocument.IsFirstTimeLoaded = true;
                    _refundDocumentsRepository.SetSelectedRefundDocument(refundDocument);
                }
                _refundDocumentsRepository.Update(listGroupedRefundDocuments);
                // An empty device id makes AssignTripToDevice fall back to the id stored in
                // preferences.
                AssignTripToDevice(documentId, "");
            }
            catch (ApiConnectionFailureException e)
            {
                _trackingService.TrackException($"API connection failure: {e.Message}", isFatal: false, exception: e);
                throw;
            }
            catch (ValidationErrorResponseException)
            {
                throw;
            }
            catch (Exception e)
            {
                _trackingService.TrackException($"Unexpected API response from Trip API ({e.Message})", isFatal: false, exception: e);
                throw new UnexpectedApiResponseException(e.Message, e);
            }
        }

        /// <summary>
        /// Uses the given device id, or the stored one when the given id is null or empty. When
        /// neither is set, nothing is sent to the Mars service.
        /// </summary>
        void AssignTripToDevice(string tripReferenceId, string deviceId)
        {
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = _preferencesService.GetString(SettingsKeys.DeviceSettingsDeviceId);
            }

            if (!string.IsNullOrEmpty(deviceId))
            {
                _marsService.AssignTripToDeviceAsync(deviceId, tripReferenceId);
            }
        }

        /// <summary>
        /// Never returns normally. It throws ValidationErrorResponseException when the server-side
        /// validations report errors. Otherwise it reads the error body, tracks the status code and
        /// description, and throws UnexpectedApiResponseException.
        /// </summary>
        async Task ThrowExceptionForUpdateRefundDocumentsResponse(HttpResponseMessage httpResponseMessage)
        {
            var validations = _updateRefundDocumentsValidator.GetServerSideValidations(httpResponseMessage);
            if (validations.HasErrors())
            {
                throw new ValidationErrorResponseException(validations, "ThrowExceptionForUpdateRefundDocumentsResponse");
            }
            var responseAsString = await httpResponseMessage.Content.ReadAsStringAsync();
            // Deserializes the body with Newtonsoft.Json into the API's ResponseError type to get
            // the ErrorDescription used in tracking.
            var responseError = Newtonsoft.Json.JsonConvert.DeserializeObject<LantaVo.Portable.Api.ResponseError>(responseAsString);
            _trackingService.TrackException("TripService.cs || Unexpected API response from TRIP - " + httpResponseMessage.StatusCode + responseError.ErrorDescription, false, null);
            throw new UnexpectedApiResponseException("ThrowExceptionForUpdateRefundDocumentsResponse");
        }

        /// <summary>
        /// Returns the first group the repository holds, or null when it holds none.
        /// </summary>
        public GroupedRefundDocuments GetRefundDocuments(string currency)
        {
            return _refundDocumentsRepository.GetAllGroupedRefundDocuments().FirstOrDefault();
        }

        /// <summary>
        /// Requests the transaction detail for one document and has the parser write the result
        /// into that same RefundDocument object. The repository is then saved.
        /// </summary>
        public async Task UpdateRefundDetailsAsync(RefundDocument refundDocument)
        {
            try
            {
                var purchaseAmountQueryString = QueryStringBuilder.BuildPurchaseAmountQueryString(refundDocument.PurchaseAmount.ConvertAmountToString());
                var languageQueryString = QueryStringBuilder.BuildLanguageQueryString(_resourceService.CurrentLanguageCode);

                // The detail path differs from the document path only in the "/Transaction"
                // segment before the document id.
                var path = $"{RefundDetailPath}/{refundDocument.DocId}";
                var responseAsync = await _apiClient.GetRequestAsync(path, purchaseAmountQueryString, languageQueryString);
                var httpResponseMessage = responseAsync;
                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    await ThrowExceptionForUpdateRefundDocumentsResponse(httpResponseMessage);
                }

                _trackingService.TrackApiResponse(TrackingStatics.Event_APICall_TRIP_DocID, TrackingStatics.Parameter_API_TRIP_DocIdDetailsFound);
                var responseContentAsString = await httpResponseMessage.Content.ReadAsStringAsync();
                _responseParser.UpdateRefundDocumentDetailWithResponseDto(responseContentAsString, refundDocument);
                _refundDocumentsRepository.Save();
            }
            catch (ApiConnectionFailureException e)
            {
                _trackingService.TrackException($"API connection failure: {e.Message}", isFatal: false, exception: e);
                throw;
            }
            catch (ValidationErrorResponseException)
            {
                throw;
            }
            catch (Exception e)
            {
                _trackingService.TrackException($"Unexpected API response from Trip API ({e.Message})", isFatal: false, exception: e);
                throw new UnexpectedApiResponseException(e.Message, e);
            }
        }

        /// <summary>
        /// Clears both the stored last-document preference and the repository's cache.
        /// </summary>
        public void ClearCache()
        {
            _preferencesService.RemoveKey(SettingsKeys.RefundTrackerLastDocumentSettings);
            _refundDocumentsRepository.ClearCache();
        }
    }
}
