/*
 * Each public getter passes a resource name, a timestamp key, and a repository load/save pair to
 * GetAsync. GetAsync returns the repository's list while its last-fetch time is under MaxAge old.
 * Otherwise it downloads the JSON, saves it to the repository and records the fetch time. The
 * fetch times are kept as ticks in one preferences dictionary. The country dictionaries are built
 * from the sign-up country list through ToNameCodeDictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Storage
{
    /// <summary>
    /// Reads the app's reference lists (countries, contacts, FAQ, privacy policies, disclaimers) from the static file
    /// server in the app's language, e.g. "/en/countries.json". Each list is kept by the repository and fetched again
    /// at most once a day; when the server cannot be reached the kept list is used.
    /// </summary>
    public class OnlineResourceService : IOnlineResourceService
    {
        /// <summary>
        /// Only the sign-up list's timestamp key is defined here; the other keys come from
        /// SettingsKeys, and all of them share the OnlineResourceSettings dictionary.
        /// </summary>
        private const string SignUpCountriesLastFetch = "OnlineResourceSettingsSignUpCountriesLastFetch";
        /// <summary>
        /// For example, a list fetched at 09:00 yesterday by local time stays fresh until 09:00
        /// today.
        /// </summary>
        private static readonly TimeSpan MaxAge = TimeSpan.FromDays(1);

        /// <summary>
        /// These alpha-3 codes are matched against SignUpCountry.CountryCode with the default
        /// case-sensitive comparer, so only exact upper-case codes count as EU.
        /// </summary>
        private static readonly HashSet<string> EuCountryCodes = new()
        {
            "AUT", "BEL", "BGR", "HRV", "CYP", "CZE", "DNK", "EST", "FIN", "FRA", "DEU", "GRC", "HUN", "IRL",
            "ITA", "LVA", "LTU", "LUX", "MLT", "NLD", "POL", "PRT", "ROU", "SVK", "SVN", "ESP", "SWE"
        };

        private readonly IStaticFileClient _staticFileClient;
        private readonly IOnlineResourceRepository _repository;
        private readonly IResourceService _resourceService;
        private readonly IPreferencesService _preferencesService;
        private readonly ITrackingService _trackingService;

        public OnlineResourceService(IStaticFileClient staticFileClient, IOnlineResourceRepository repository,
            IResourceService resourceService, IPreferencesService preferencesService, ITrackingService trackingService)
        {
            _staticFileClient = staticFileClient;
            _repository = repository;
            _resourceService = resourceService;
            _preferencesService = preferencesService;
            _trackingService = trackingService;
        }

        /// <summary>
        /// This is the only getter that passes forceUpdate through; the others never force a
        /// download.
        /// </summary>
        public Task<IList<DestinationInfo>> GetCountriesAsync(bool forceUpdate = false)
            => GetAsync("countries", SettingsKeys.OnlineResourceSettingsCountriesLastFetch, _repository.GetCountriesInfo, _repository.Save, forceUpdate);

        public Task<IList<ContactCountry>> GetContactCountriesAsync()
            => GetAsync("contactcountries", SettingsKeys.OnlineResourceSettingsContactCountriesLastFetch, _repository.GetContactCountriesInfo, _repository.Save);

        public Task<IList<FaqSection>> GetFaqSectionsAsync()
            => GetAsync("faq", SettingsKeys.OnlineResourceSettingsFaqSectionsLastFetch, _repository.GetFaqSections, _repository.Save);

        public Task<IList<PrivacyPolicy>> GetPrivacyPoliciesAsync()
            => GetAsync("privacypolicies", SettingsKeys.OnlineResourceSettingsPrivacyPoliciesLastFetch, _repository.GetPrivacyPolicies, _repository.Save);

        public Task<IList<DisclaimerSection>> GetDisclaimerSectionsAsync()
            => GetAsync("disclaimers", SettingsKeys.OnlineResourceSettingsDisclaimerSectionsLastFetch, _repository.GetDisclaimerSections, _repository.Save);

        public Task<IList<SignUpCountry>> GetSupportedCountries()
            => GetAsync("signupcountries", SignUpCountriesLastFetch, _repository.GetSignUpCountries, _repository.Save);

        /// <summary>
        /// Country name to ISO alpha-3 code, from the supported countries.
        /// </summary>
        public async Task<Dictionary<string, string>> GetCountriesOfIssue() => ToNameCodeDictionary(await GetSupportedCountries());

        /// <summary>
        /// This yields the same dictionary as GetCountriesOfIssue, and each call may start a
        /// download.
        /// </summary>
        public async Task<Dictionary<string, string>> GetCountriesOfResidence() => ToNameCodeDictionary(await GetSupportedCountries());

        /// <summary>
        /// A null sign-up list passes null on, and ToNameCodeDictionary turns it into an empty
        /// dictionary.
        /// </summary>
        public async Task<Dictionary<string, string>> GetEuCounties()
            => ToNameCodeDictionary((await GetSupportedCountries())?.Where(country => EuCountryCodes.Contains(country.CountryCode)).ToList());

        /// <summary>
        /// Empty or null names are skipped, and the first code seen for a name wins. For example,
        /// two "Ireland" entries keep the first one's code.
        /// </summary>
        private static Dictionary<string, string> ToNameCodeDictionary(IList<SignUpCountry> countries)
        {
            var dictionary = new Dictionary<string, string>();
            foreach (var country in countries ?? new List<SignUpCountry>())
            {
                if (!string.IsNullOrEmpty(country.CountryName) && !dictionary.ContainsKey(country.CountryName))
                    dictionary.Add(country.CountryName, country.CountryCode);
            }
            return dictionary;
        }

        private async Task<IList<T>> GetAsync<T>(string name, string lastFetchKey, Func<IList<T>> load, Action<IList<T>> save, bool forceUpdate = false)
        {
            // Missing settings start as an empty dictionary, which is written back only after a
            // successful download.
            var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.OnlineResourceSettings) ?? new Dictionary<string, string>();
            // The repository copy is read first so that it can serve as the fallback on every
            // failure path below.
            var cached = load();
            // The list is fresh only when the key exists, its ticks parse, and its age is under a
            // day. Ticks from one hour ago give fresh; a missing or unparsable value gives stale.
            var fresh = settings.TryGetValue(lastFetchKey, out var ticks)
                        && long.TryParse(ticks, NumberStyles.Integer, CultureInfo.InvariantCulture, out var lastFetch)
                        && DateTime.Now - new DateTime(lastFetch) < MaxAge;
            // A null repository copy is always downloaded again, even when the timestamp is fresh.
            if (cached != null && fresh && !forceUpdate)
                return cached;

            try
            {
                // With language code "de", the FAQ comes from "/de/faq.json".
                var response = await _staticFileClient.GetRequestAsync($"/{_resourceService.CurrentLanguageCode}/{name}.json");
                // A non-success status returns the kept list, which may be null, without tracking
                // the error or touching the timestamp.
                if (!response.IsSuccessStatusCode)
                    return cached;

                var list = JsonConvert.DeserializeObject<List<T>>(await response.Content.ReadAsStringAsync());
                save(list);
                // The timestamp is written only after save returns, so an exception in save goes
                // to the catch with the old timestamp kept.
                settings[lastFetchKey] = DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
                _preferencesService.SaveDictionaryWithKey(SettingsKeys.OnlineResourceSettings, settings);
                return list;
            }
            catch (Exception ex)
            {
                // Network, read and deserialisation errors are tracked under the resource name and
                // fall back to the kept list.
                _trackingService.TrackException($"OnlineResourceService || {name}: {ex.Message}", false, ex);
                return cached;
            }
        }
    }
}
