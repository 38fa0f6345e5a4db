/*
 * Keeps the signed-in traveller in memory and persists it as JSON in an encrypted content store.
 * Save attaches the matching verification objects before writing. Load serves the in-memory copy
 * first and falls back to the stored file. ClearTravellerDetails removes both copies, so memory
 * and file stay in step.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Services.Travellers
{
    public class TravellerRepository : ITravellerRepository
    {
        // Not the older store's TravellerDetails.json (Onboarding.TravellerRepository), which holds another format.
        public const string TravellerDetailsFilename = "MarsTravellerDetails.json";
        private readonly IContentStore _contentStore;
        private Traveller travellerInstance;


        /// <summary>
        /// Takes the concrete EncryptedContentStore, which ties this repository to encrypted
        /// storage even though the field is typed as IContentStore.
        /// </summary>
        public TravellerRepository(EncryptedContentStore contentStore)
        {
            _contentStore = contentStore;
        }

        public void Save(Traveller traveller, System.Collections.Generic.IEnumerable<Models.AccountVerification.Verification> verifications)
        {
            // Materialised once because it is filtered twice, once for the traveller and once for
            // the document.
            var verificationsArray = verifications.ToArray();

            // Keeps only verifications whose Id appears in VerificationIds. Ids with no matching
            // verification are dropped, and the document's own id list goes through the same
            // filter.
            traveller.Verifications = verificationsArray.Where(v => traveller.VerificationIds.Contains(v.Id)).ToList();
            if (traveller.Document != null)
            {
                traveller.Document.Verifications = verificationsArray.Where(v => traveller.Document.VerificationIds.Contains(v.Id)).ToList();
            }
            travellerInstance = traveller;

            var rawData = JsonConvert.SerializeObject(traveller);
            _contentStore.Save(rawData, TravellerDetailsFilename);
        }

        public Traveller Load()
        {
            if (travellerInstance != null)
            {
                return travellerInstance;
            }

            // A failed read or parse is swallowed and travellerInstance stays null, so Load
            // returns null rather than throwing.
            try
            {
                var rawData = _contentStore.Load(TravellerDetailsFilename);
                travellerInstance = JsonConvert.DeserializeObject<Traveller>(rawData);

                return travellerInstance;
            }
            catch (Exception)
            {
                // reading unsuccessful, could be an old version of the object
                // (because the structure changed since deserializing there might have happened).
            }

            return travellerInstance;
        }

        public void ClearTravellerDetails()
        {
            _contentStore.Delete(TravellerDetailsFilename);
            travellerInstance = null;
        }
    }
}
