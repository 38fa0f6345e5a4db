/*
 * Saves a traveller together with its verifications, loads the traveller, and clears the stored
 * details.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Travellers
{
    public interface ITravellerRepository
    {
        void Save(Traveller traveller, IEnumerable<Verification> verifications);

        Traveller Load();

        void ClearTravellerDetails();

    }
}
