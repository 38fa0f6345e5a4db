/*
 * Contract for keeping online resources locally. It has one Save overload for each resource list
 * type and a matching getter for each, plus a selected country code and ClearCache.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Storage
{
    public interface IOnlineResourceRepository
    {
        string SelectedCountryCode { get; }
        void SetSelectedCountryCode (string countryCode);


        /// <summary>
        /// IList&lt;T&gt; is invariant, so the compiler picks the overload from the list's declared
        /// element type. A List&lt;FaqSection&gt; therefore goes to the FAQ save.
        /// </summary>
        void Save (IList<DestinationInfo> countriesInfo);
        void Save (IList<ContactCountry> contactCountries);
        void Save (IList<DisclaimerSection> disclaimerSections);
        void Save (IList<PrivacyPolicy> privacyPolicies);
        void Save (IList<FaqSection> faqSections);
        void Save (IList<SignUpCountry> signUpCountries);

        IList<DestinationInfo> GetCountriesInfo ();
        IList<ContactCountry> GetContactCountriesInfo ();
        IList<PrivacyPolicy> GetPrivacyPolicies ();
        IList<DisclaimerSection> GetDisclaimerSections ();
        IList<FaqSection> GetFaqSections ();
        IList<SignUpCountry> GetSignUpCountries ();

        void ClearCache ();
    }
}
