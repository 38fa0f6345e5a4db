/*
 * Response shape for traveller authorisation, carrying a token string.
 */
namespace LantaVo.Portable.Onboarding
{
	internal class TravellersAuthorizeResponseDto
	{
		public string Token { get; set; }
	}
}
