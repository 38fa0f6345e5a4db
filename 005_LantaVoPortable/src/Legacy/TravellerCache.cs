using LantaVo.Portable.Onboarding;

namespace LantaVo.Portable.Legacy
{
    /// <summary>
    /// Keeps the signed-in traveller, credentials included, in memory only, for as long as the app runs.
    /// </summary>
    public class TravellerCache : ITravellerCache
    {
        private Traveller _traveller;

        public bool HasTraveller => _traveller != null;

        public void Save(Traveller traveller)
        {
            _traveller = traveller;
        }

        public Traveller Retrieve()
        {
            return _traveller;
        }

        public void Clear()
        {
            _traveller = null;
        }
    }
}
