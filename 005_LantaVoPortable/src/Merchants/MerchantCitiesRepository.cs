/*
 * Caches the list of merchant cities as JSON in a single content-store file, which each Save
 * overwrites. GetMerchantCities reports failure only when the file is missing; other load or
 * deserialization errors propagate.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Merchants
{
    public class MerchantCitiesRepository : IMerchantCitiesRepository
    {
        private readonly IContentStore _contentStore;
        public const string MerchantCitiesFileName = "MerchantCities.json";

        public MerchantCitiesRepository(IContentStore contentStore)
        {
            _contentStore = contentStore;
        }

        public void Save(IList<City> cities)
        {
            var serializeObject = JsonConvert.SerializeObject(cities);
            _contentStore.Save(serializeObject, MerchantCitiesFileName);
        }

        public RequestResult<IList<City>> GetMerchantCities()
        {
            string cachedCities;
            try
            {
                cachedCities = _contentStore.Load(MerchantCitiesFileName);
            }
            catch (FileNotFoundException)
            {
                // A missing file means nothing has been saved yet. The caller gets an unsuccessful
                // result and decides on its own fallback.
                return RequestResult<IList<City>>.UnsuccessfulResult();
            }
            return new RequestResult<IList<City>>(true, JsonConvert.DeserializeObject<IList<City>>(cachedCities));
        }
    }
}
