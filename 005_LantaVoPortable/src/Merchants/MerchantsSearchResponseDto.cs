/*
 * Shape of the merchants search JSON, which MerchantsResponseParser reads through Json.NET.
 * Json.NET matches property names to JSON keys regardless of case. Missing keys leave lists and
 * strings null and numbers at zero.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Merchants
{
    class MerchantsSearchResponseDto
    {
        public List<MerchantDto> Shops { get; set; }

        public class MerchantDto
        {
            public string Title { get; set; }
            public string Area { get; set; }
            public string Address { get; set; }
            public string Phone { get; set; }
            public string Body { get; set; }
            public string WebSite { get; set; }
            public List<CategoryDto> Categories { get; set; }
            public List<ImageDto> RelatedImages { get; set; }
            public string OpeningHours { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }

            public class ImageDto
            {
                public string ImageURL { get; set; }
            }

            public class CategoryDto
            {
                public string DisplayName { get; set; }
            }
        }
    }
}
