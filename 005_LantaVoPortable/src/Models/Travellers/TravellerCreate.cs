/*
 * Request body for creating a traveller profile, sent through Newtonsoft with camelCase keys. It
 * carries identity, login, passport, address, document and marketing consent data. Two computed
 * country codes are marked JsonIgnore, so they read the nested objects without being sent
 * themselves.
 */
using Newtonsoft.Json;
namespace LantaVo.Portable.Models.Travellers
{
	public class TravellerCreate
	{
		#region Properties

		[JsonProperty(PropertyName = "firstName")]
		public string FirstName { get; set; }

		[JsonProperty(PropertyName = "lastName")]
		public string LastName { get; set; }

		[JsonProperty(PropertyName = "passport")]
		public Passport Passport { get; set; }

		[JsonProperty(PropertyName = "registrationSourceCode")]
		public string RegistrationSourceCode { get; set; }

		[JsonProperty(PropertyName = "emailAddress")]
		public string EmailAddress { get; set; }

		[JsonProperty(PropertyName = "password")]
		public string Password { get; set; }

		[JsonProperty(PropertyName = "gender")]
		public string Gender { get; set; }

		[JsonProperty(PropertyName = "dateOfBirth")]
		public string DateOfBirth { get; set; }

		[JsonProperty(PropertyName = "residentialAddress")]
		public ResidentialAddress ResidentialAddress { get; set; }

		[JsonProperty(PropertyName = "document")]
		public Document Document { get; set; }

		[JsonProperty(PropertyName = "gbMarketingOptIn")]
		public bool GbMarketingOptIn { get; set; }

		[JsonProperty(PropertyName = "partnersMarketingOptIn")]
		public bool PartnersMarketingOptIn { get; set; }

		/// <summary>
		/// The C# name differs from its key, which is "preferredLanguage".
		/// </summary>
		[JsonProperty(PropertyName = "preferredLanguage")]
		public string PreferredLanguageCode { get; set; }

		[JsonProperty(PropertyName = "azureId")]
		public string AzureId { get; set; }

		/// <summary>
		/// Null when ResidentialAddress is null, through the ?. access.
		/// </summary>
		[JsonIgnore]
		public string CountryOfResidenceCode => ResidentialAddress?.Country;

		/// <summary>
		/// Null when Document is null.
		/// </summary>
		[JsonIgnore]
		public string CountryOfIssueCode => Document?.Country;

		#endregion




	}
}
