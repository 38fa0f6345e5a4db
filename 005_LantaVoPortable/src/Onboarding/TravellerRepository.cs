/*
 * Persists a single CachedTraveller as JSON through an encrypted content store. Save, Load and
 * ClearTravellerDetails all use the same fixed file name.
 */
namespace LantaVo.Portable.Onboarding
{
	using Newtonsoft.Json;
	using LantaVo.Portable.Legacy;
	using LantaVo.Portable.Storage;

    public class TravellerRepository : ITravellerRepository
	{
        public const string TravellerDetailsFilename = "TravellerDetails.json";

	    private readonly IContentStore _contentStore;
		private readonly ITrackingService _trackingService;

		public TravellerRepository(EncryptedContentStore contentStore, ITrackingService trackingService)
		{
			this._contentStore = contentStore;
			this._trackingService = trackingService;
		}

		public void Save(CachedTraveller traveller)
		{
			var serializeObject = JsonConvert.SerializeObject(traveller);
			this._contentStore.Save(serializeObject, TravellerDetailsFilename);
		}

		/// <summary>
		/// Hands the stored text straight to Json.NET, so any failure from the store or from
		/// parsing reaches the caller unchanged.
		/// </summary>
		public CachedTraveller Load()
		{
			var content = this._contentStore.Load(TravellerDetailsFilename);
			return JsonConvert.DeserializeObject<CachedTraveller>(content);
		}

		public void ClearTravellerDetails()
		{
			this._contentStore.Delete(TravellerDetailsFilename);
		}
	}
}
