/*
 * Maps merchant API responses into discover models: ToDiscoverMerchants builds one
 * DiscoverMerchant per response and sorts them, and ToDiscoverCityMerchants wraps that list.
 */
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Api.Magnolia.Model;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Utilities;

public static class MerchantResponseExtensions
{
    public static DiscoverCityMerchants ToDiscoverCityMerchants(this IEnumerable<MerchantResponse> merchantResponses)
    {
        return new DiscoverCityMerchants
        {
            Merchants = merchantResponses.ToDiscoverMerchants(),
        };
    }

    public static List<DiscoverMerchant> ToDiscoverMerchants(this IEnumerable<MerchantResponse> merchantResponses)
    {
        // Address is a two-element array of street then city, with nulls kept; the list is sorted
        // ascending by the response's Distance, so the nearest comes first, and OrderBy is stable,
        // so ties keep their input order.
        return merchantResponses
            .Select(merchant => new DiscoverMerchant
            {
                SalesforceId = merchant.SalesforceId,
                MerchantName = merchant.Title,
                BrandName = merchant.Brand,
                Address = new[]
                {
                    merchant.Street,
                    merchant.City,
                },
                Latitude = merchant.Latitude,
                Longitude = merchant.Longitude,
                DistanceToOwnLocation = merchant.Distance,
            })
            .OrderBy(r => r.DistanceToOwnLocation)
            .ToList();
    }
}
