/*
 * Response shape for deserialising a traveller whose loyalty cards each expose only a card number.
 */
using System.Collections.Generic;
using LantaVo.Portable.Onboarding.Services.Travellers;

namespace LantaVo.Portable.Onboarding
{
    internal class TravellersResponseDto
    {
        public TravellersResponseDto.TravellerDto Traveller { get; set; }

        public class TravellerDto
        {
            public List<LoyaltyCardsDto> LoyaltyCards { get; set; }


            public class LoyaltyCardsDto
            {
                public string Number { get; set; }
            }
        }
    }
}
