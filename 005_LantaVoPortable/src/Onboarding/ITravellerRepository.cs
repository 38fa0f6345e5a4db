/*
 * Holds one cached traveller: Save stores it, Load reads it back without a key, and
 * ClearTravellerDetails removes it.
 */
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Onboarding
{
    public interface ITravellerRepository
    {
        void Save(CachedTraveller traveller);
        CachedTraveller Load();
        void ClearTravellerDetails();
    }
}
