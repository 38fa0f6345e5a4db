/*
 * Response shape for creating a traveller, holding just a response status.
 */
using LantaVo.Portable.Onboarding.Services.Travellers;

namespace LantaVo.Portable.Onboarding
{
	public class TravellerCreateResponseDto
	{
		public ResponseStatusDto ResponseStatus { get; set; }
	}
}
