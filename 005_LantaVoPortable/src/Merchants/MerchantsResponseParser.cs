/*
 * Converts the merchants search JSON into Merchant objects. Each shop keeps its text and
 * coordinates, and its categories become display names. Its website becomes a Uri only when it is
 * a well-formed absolute URI, and its header image is the first related image under the same rule.
 * A null Shops, Categories or RelatedImages list makes parsing throw, and OnlineMerchantsService
 * turns that into UnexpectedApiResponseException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public class MerchantsResponseParser : IMerchantsResponseParser
    {
        public IList<Merchant> ParseMerchants(string responseContent)
        {   
            var responseDeserialized = JsonConvert.DeserializeObject<MerchantsSearchResponseDto>(responseContent);

            return responseDeserialized.Shops.Select(t => new Merchant(t.Title, t.Area, t.Address, t.Phone, t.Body,
                                                                       t.Categories.Select(x => x.DisplayName).ToList(),
                                                                       Uri.IsWellFormedUriString(t.WebSite, UriKind.Absolute) ? new Uri(t.WebSite) : null,
                                                                       HeaderImageUrlFromResponse(t.RelatedImages), t.OpeningHours, t.Latitude,
                                                                       t.Longitude)).ToList();
        }

        Uri HeaderImageUrlFromResponse(List<MerchantsSearchResponseDto.MerchantDto.ImageDto> relatedImages)
        {
            if (relatedImages.Count == 0)
            {
                return null;
            }
            // Only the first image is considered. An empty list yields null, as does a value
            // without a scheme, such as a bare host name.
            var imageUrl = relatedImages[0].ImageURL;
            if (Uri.IsWellFormedUriString(imageUrl, UriKind.Absolute))
            {
                return new Uri(imageUrl);
            }
            return null;
        }
    }
}
