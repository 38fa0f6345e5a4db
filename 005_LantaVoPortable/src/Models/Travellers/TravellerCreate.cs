using Newtonsoft.Json;
namespace LantaVo.Portable.Models.Travellers
{
	/// <summary>
	/// Body sent to create a traveller.
	/// </summary>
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

		#endregion




	}
}
