/*
 * Saves, retrieves and clears one Traveller; HasTraveller tells whether one is stored.
 */
using LantaVo.Portable.Onboarding;

namespace LantaVo.Portable.Legacy
{
    public interface ITravellerCache
    {
        bool HasTraveller { get; }

        void Save(Traveller traveller);

        Traveller Retrieve();

        void Clear();
    }
}
