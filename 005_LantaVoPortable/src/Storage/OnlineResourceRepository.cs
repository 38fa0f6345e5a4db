/*
 * Caches six kinds of content lists as JSON text in an injected content store: destination info,
 * FAQ sections, disclaimers, privacy policies, contact countries and sign-up countries. Each list
 * type has its own fixed key. Each Save overload serializes a list with Json.NET and writes it
 * under its key, and the matching getter loads that key and deserializes it. Getters catch every
 * exception, report it through the tracking service and return null, so callers must handle null.
 * ClearCache deletes all six keys and resets the in-memory selected country code.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Storage
{
    public class OnlineResourceRepository : IOnlineResourceRepository
    {
        /// <summary>
        /// These names are the only link between a Save overload and its getter. Renaming one
        /// leaves data already written under the old name unread, and ClearCache must list every
        /// key to fully empty the cache.
        /// </summary>
        private const string CountriesInfoFileName = "TFS_CountriesInfo.json";
        private const string FaqSectionsFileName = "TFS_FaqSections.json";
        private const string PrivacyPoliciesFileName = "TFS_PrivacyPolicies.json";
        private const string ContactCountriesFileName = "TFS_ContactCountries.json";
        private const string DisclaimerSectionsFileName = "TFS_DisclaimerSections.json";
        private readonly IContentStore _contentStore;
        private readonly ITrackingService _trackingService;
        private const string SignUpCountriesFilename = "TFS_SignUpCountries.json";
        
        /// <summary>
        /// Held only in memory, since nothing here persists it. It starts null for each new
        /// instance and ClearCache sets it back to null.
        /// </summary>
        public string SelectedCountryCode { get; private set; }

        public OnlineResourceRepository(IContentStore contentStore, ITrackingService trackingService)
        {
            _contentStore = contentStore;
            _trackingService = trackingService;
        }

        public void SetSelectedCountryCode(string countryCode)
        {
            SelectedCountryCode = countryCode;
        }

        public IList<DestinationInfo> GetCountriesInfo()
        {
            // Remains null if Load or deserialization throws, and that null is what the caller
            // receives.
            List<DestinationInfo> list = null;
            try
            {
                // A stored JSON array of two objects yields a List with two DestinationInfo items.
                // The concrete List is what callers get through the IList return type.
                list = JsonConvert.DeserializeObject<List<DestinationInfo>>(_contentStore.Load(CountriesInfoFileName));
            }
            catch (Exception ex)
            {
                // Reported instead of rethrown, so a failed read never propagates. The full
                // exception text is sent together with the exception object.
                _trackingService.TrackException(ex.ToString(), false, ex);
            }
            return list;
        }

        public void Save(IList<DestinationInfo> countriesInfo)
        {
            // Unlike the getters, Save methods have no try/catch, so serialization or store
            // exceptions reach the caller.
            var json = JsonConvert.SerializeObject(countriesInfo);
            _contentStore.Save(json, CountriesInfoFileName);
        }

        public IList<FaqSection> GetFaqSections()
        {
            List<FaqSection> list = null;
            try
            {
                list = JsonConvert.DeserializeObject<List<FaqSection>>(_contentStore.Load(FaqSectionsFileName));
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex.ToString(), false, ex);
            }
            return list;
        }

        public void Save(IList<FaqSection> faqSections)
        {
            var json = JsonConvert.SerializeObject(faqSections);
            _contentStore.Save(json, FaqSectionsFileName);
        }

        public IList<DisclaimerSection> GetDisclaimerSections()
        {
            List<DisclaimerSection> list = null;
            try
            {
                list = JsonConvert.DeserializeObject<List<DisclaimerSection>>(_contentStore.Load(DisclaimerSectionsFileName));
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex.ToString(), false, ex);
            }
            return list;
        }

        public IList<PrivacyPolicy> GetPrivacyPolicies()
        {
            List<PrivacyPolicy> list = null;
            try
            {
                list = JsonConvert.DeserializeObject<List<PrivacyPolicy>>(_contentStore.Load(PrivacyPoliciesFileName));
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex.ToString(), false, ex);
            }
            return list;
        }

        public void Save(IList<PrivacyPolicy> privacyPolicies)
        {
            var json = JsonConvert.SerializeObject(privacyPolicies);
            _contentStore.Save(json, PrivacyPoliciesFileName);
        }

        public void Save(IList<DisclaimerSection> disclaimerSections)
        {
            var json = JsonConvert.SerializeObject(disclaimerSections);
            _contentStore.Save(json, DisclaimerSectionsFileName);
        }

        public IList<ContactCountry> GetContactCountriesInfo()
        {
            List<ContactCountry> list = null;
            try
            {
                list = JsonConvert.DeserializeObject<List<ContactCountry>>(_contentStore.Load(ContactCountriesFileName));
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex.ToString(), false, ex);
            }
            return list;
        }

        public void Save(IList<ContactCountry> contacts)
        {
            var json = JsonConvert.SerializeObject(contacts);
            _contentStore.Save(json, ContactCountriesFileName);
        }

        public void Save(IList<SignUpCountry> signUpCountries)
        {
            var json = JsonConvert.SerializeObject(signUpCountries);
            _contentStore.Save(json, SignUpCountriesFilename);
        }

        public IList<SignUpCountry> GetSignUpCountries()
        {
            List<SignUpCountry> list = null;
            try
            {
                // Uses the same load-then-deserialize pattern, with the same null-on-failure
                // result as the other getters.
                list = JsonConvert.DeserializeObject<List<SignUpCountry>>(_contentStore.Load(SignUpCountriesFilename));
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex.ToString(), false, ex);
            }
            return list;
        }

        /// <summary>
        /// Deletes run in sequence without a try/catch. If one Delete throws, the keys after it are
        /// not deleted and SelectedCountryCode keeps its value.
        /// </summary>
        public void ClearCache()
        {
            _contentStore.Delete(CountriesInfoFileName);
            _contentStore.Delete(FaqSectionsFileName);
            _contentStore.Delete(PrivacyPoliciesFileName);
            _contentStore.Delete(ContactCountriesFileName);
            _contentStore.Delete(DisclaimerSectionsFileName);
            _contentStore.Delete(SignUpCountriesFilename);
            // Reset together with the stored lists so that a cleared cache also starts with no
            // selected country.
            SelectedCountryCode = null;
        }
    }
}
