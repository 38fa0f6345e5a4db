/*
 * Downloads the supported-country list from the API and parses it using the English description.
 * Connection failures and non-OK status codes are tracked and returned as unsuccessful results. A
 * reply that cannot be parsed is tracked and rethrown as UnexpectedApiResponseException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public class OnlineRefundCalculatorSupportedCountriesRepository : IOnlineRefundCalculatorSupportedCountriesRepository
    {
        private const string SupportedCountriesPath = "/forms/supportedcountries";

        private readonly ITrackingService _trackingService;
        /// <summary>
        /// Set to English in the constructor and never changed, so the parser always reads the
        /// English description key.
        /// </summary>
        private readonly Language _currentLanguage;
        private readonly IApiClient _apiClient;
        private readonly RefundCalculatorSupportedCountriesJsonParser _jsonParser;

        public OnlineRefundCalculatorSupportedCountriesRepository(IApiClient apiClient, ITrackingService trackingService, RefundCalculatorSupportedCountriesJsonParser jsonParser)
        {
            _trackingService = trackingService;
            _currentLanguage = Language.English;
            _apiClient = apiClient;
            _jsonParser = jsonParser;
        }

        public async Task<RequestResult<IEnumerable<SupportedCountry>>> GetSupportedCountries()
        {
            HttpResponseMessage httpResponseMessage;

            try
            {
                // A connection failure is turned into an unsuccessful result, which lets the
                // caller fall back to cached or bundled data.
                httpResponseMessage = await _apiClient.GetRequestAsync(SupportedCountriesPath);
            }
            catch (ApiConnectionFailureException ex)
            {
                // The exception is tracked here because it is swallowed: the caller only sees an
                // unsuccessful result.
                _trackingService.TrackException(ex.Message, false, ex);
                return RequestResult<IEnumerable<SupportedCountry>>.UnsuccessfulResult();
            }

            // A non-OK reply also returns an unsuccessful result, so the caller's
            // fallback is used in this case too.
            if (httpResponseMessage.StatusCode != HttpStatusCode.OK)
            {
                // The message embeds the status code, for example NotFound, so tracked entries
                // tell different error replies apart.
                var errorMessage = string.Format("OnlineRefundCalculatorSupportedCountriesRepository || GetSupportedCountries || Server returned {0} error",
                    httpResponseMessage.StatusCode);
                _trackingService.TrackException(errorMessage, false, null);
                return RequestResult<IEnumerable<SupportedCountry>>.UnsuccessfulResult();
            }

            var supportedCountriesJson = await httpResponseMessage.Content.ReadAsStringAsync();

            // Parse failures are not caught in this method, so they leave it as exceptions rather
            // than unsuccessful results. As a result, the cached and bundled fallback in
            // RefundCalculatorSupportedCountriesRepository is not reached.
            var countries = ParseSupportedCountries(supportedCountriesJson);

            return new RequestResult<IEnumerable<SupportedCountry>>(true, countries);
        }

        private IEnumerable<SupportedCountry> ParseSupportedCountries(string supportedCountriesJson)
        {
            try
            {
                return _jsonParser.ParseCountries(supportedCountriesJson, _currentLanguage);
            }
            catch (Exception ex)
            {
                _trackingService.TrackException("Unexpected API response from refund calculator service: select country", false, ex);
                // The original exception is kept as the inner exception and its message is reused,
                // so the cause survives the rethrow.
                throw new UnexpectedApiResponseException(ex.Message, ex);
            }
        }
    }
}
