/*
 * Async contract fetching the app's online data. It returns destination, contact, FAQ, privacy,
 * disclaimer and sign-up lists, plus country-name dictionaries for issue, residence and EU
 * membership.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Storage
{
	public interface IOnlineResourceService
	{
		/// <summary>
		/// forceUpdate defaults to false, and only the destination list takes this flag.
		/// </summary>
		Task<IList<DestinationInfo>> GetCountriesAsync (bool forceUpdate = false);
		Task<IList<ContactCountry>> GetContactCountriesAsync ();
		Task<IList<FaqSection>> GetFaqSectionsAsync ();
		Task<IList<PrivacyPolicy>> GetPrivacyPoliciesAsync ();
		Task<IList<DisclaimerSection>> GetDisclaimerSectionsAsync ();
		Task<IList<SignUpCountry>> GetSupportedCountries ();
		Task<Dictionary<string, string>> GetCountriesOfIssue ();
		Task<Dictionary<string, string>> GetCountriesOfResidence ();
		/// <summary>
		/// The EU member countries, name to ISO alpha-3 code.
		/// </summary>
		Task<Dictionary<string, string>> GetEuCounties ();
	}
}
