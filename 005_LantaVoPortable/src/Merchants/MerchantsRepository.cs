/*
 * Caches each page of merchant results for a city as its own JSON file in the content store. File
 * names are built from the city's Name, Country and page number; for example, London, UK, page 2
 * gives Merchants_London_UK_2.json. Clear deletes every file whose name contains the shared
 * prefix, here Merchants_London_UK_, which removes all cached pages of that city at once.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Merchants
{
    public class MerchantsRepository : IMerchantsRepository
    {
        public const string MerchantsFileNameFormat = "Merchants_{0}_{1}_{2}.json";
        /// <summary>
        /// This must stay the prefix of MerchantsFileNameFormat, or Clear will no longer match
        /// saved pages.
        /// </summary>
        public const string MerchantsPartialFileNameFormat = "Merchants_{0}_{1}_";
        readonly IContentStore _contentStore;

        public MerchantsRepository(IContentStore contentStore)
        {
            _contentStore = contentStore;
        }

        public void Save(IList<Merchant> merchants, int pageNumber, City city)
        {
            var serializeObject = JsonConvert.SerializeObject(merchants);
            _contentStore.Save(serializeObject, CreateFileName(pageNumber, city));
        }

        public RequestResult<IList<Merchant>> Load(int pageNumber, City city)
        {
            try
            {
                string cachedMerchants = _contentStore.Load(CreateFileName(pageNumber, city));
                return new RequestResult<IList<Merchant>>(true, JsonConvert.DeserializeObject<IList<Merchant>>(cachedMerchants));
            }
            catch (FileNotFoundException)
            {
                // Only a missing file is treated as having no cache; deserialization errors
                // propagate.
                return RequestResult<IList<Merchant>>.UnsuccessfulResult();
            }
        }

        public void Clear(City city)
        {
            _contentStore.DeleteAllWithNameContaining(string.Format(MerchantsPartialFileNameFormat, city.Name, city.Country));
        }

        static string CreateFileName(int pageNumber, City city)
        {
            return string.Format(MerchantsFileNameFormat, city.Name, city.Country, pageNumber);
        }
    }
}
