/*
 * Builds compact single-line JSON request bodies from plain strings using JObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LantaVo.Portable.Resources;

namespace LantaVo.Portable.Onboarding
{
	public class TravellersJsonFactory : ITravellersJsonFactory
	{
		private readonly IResourceService _resourceService;

		public TravellersJsonFactory(IResourceService resourceService)
		{
			_resourceService = resourceService;
		}

		/// <summary>
		/// For example, ("e", "p") becomes {"EmailAddress":"e","Password":"p"}.
		/// </summary>
		public string CreateCredentialsJson(string emailAddress, string password)
		{
			var credentials = new JObject();
			credentials.Add ("EmailAddress", emailAddress);
			credentials.Add ("Password", password);

			return credentials.ToString(Formatting.None);
		}

		/// <summary>
		/// Keys are camel-cased here and written newPassword first, so ("o", "n") gives
		/// {"newPassword":"n","oldPassword":"o"}.
		/// </summary>
		public string CreatePasswordChangeJson(string oldPassword, string newPassword)
		{
			var passwordChange = new JObject();
			passwordChange.Add ("newPassword", newPassword);
			passwordChange.Add ("oldPassword", oldPassword);

			return passwordChange.ToString(Formatting.None);
		}
	}
}
