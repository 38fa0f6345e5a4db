// Stand-in for the developer API (ApiResources.ApiBaseUrl: merchants, rates, supported countries) and the trip API (ApiResources.TripApiBaseUrl).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class DeveloperApi
    {
        static object Shop(JsonNode m, HttpRequest request) => new
        {
            Id = Store.Str(m, "id"),
            Title = Store.Str(m, "storeName"),
            Area = Store.Str(m, "area"),
            Address = $"{Store.Str(m, "street")}, {Store.Str(m, "postCode")} {Store.Str(m, "city")}",
            Phone = Store.Str(m, "phone"),
            Body = Store.Str(m, "body"),
            WebSite = Store.Str(m, "website"),
            Categories = Store.Get(m, "category").AsArray().Select(c => new { DisplayName = c.GetValue<string>() }).ToList(),
            RelatedImages = new[] { new { ImageURL = StaticFiles.ImageUrl(request, Store.Str(m, "image")) } },
            OpeningHours = Store.Str(m, "openingHours"),
            Latitude = Store.Num(m, "latitude"),
            Longitude = Store.Num(m, "longitude"),
            PageType = Store.Str(m, "pageType")
        };

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapGet("/api/merchants/search", (HttpRequest request, int pageNumber = 1, int pageSize = 20, string country = null, string city = null, string sortBy = null, string pageType = null) =>
            {
                if (pageNumber < 1 || pageSize < 1) return Results.BadRequest(Store.Error("InvalidPaging", "pageNumber and pageSize start at 1."));
                var countryNode = country == null ? null : Store.Country(country);
                if (country != null && countryNode == null) return Results.Ok(new { Shops = Array.Empty<object>(), TotalCount = 0, PageNumber = pageNumber, PageSize = pageSize });
                IEnumerable<JsonNode> shops = Store.Merchants.Where(m =>
                    (countryNode == null || Store.Country(Store.Str(m, "country")) == countryNode)
                    && (city == null || string.Equals(Store.Str(m, "city"), city.Trim(), StringComparison.OrdinalIgnoreCase))
                    && (pageType == null || string.Equals(Store.Str(m, "pageType"), pageType, StringComparison.OrdinalIgnoreCase)));
                // sortBy names a field, "-" in front sorts descending.
                var descending = sortBy?.StartsWith("-") == true;
                Func<JsonNode, string> key = (sortBy?.TrimStart('-').ToLowerInvariant()) switch
                {
                    "title" => m => Store.Str(m, "storeName"),
                    "area" => m => Store.Str(m, "area"),
                    "city" => m => Store.Str(m, "city"),
                    null or "" => m => Store.Str(m, "id"),
                    _ => null
                };
                if (key == null) return Results.BadRequest(Store.Error("InvalidSort", $"Cannot sort by {sortBy}."));
                shops = descending ? shops.OrderByDescending(key, StringComparer.CurrentCultureIgnoreCase) : shops.OrderBy(key, StringComparer.CurrentCultureIgnoreCase);
                var all = shops.ToList();
                return Results.Ok(new
                {
                    Shops = all.Skip((pageNumber - 1) * pageSize).Take(pageSize).Select(m => Shop(m, request)).ToList(),
                    TotalCount = all.Count,
                    PageNumber = pageNumber,
                    PageSize = pageSize
                });
            });

            app.MapGet("/api/merchants/locations", (int pageNumber = 1, int pageSize = 100) =>
            {
                if (pageNumber < 1 || pageSize < 1) return Results.BadRequest(Store.Error("InvalidPaging", "pageNumber and pageSize start at 1."));
                var countries = Store.Merchants.GroupBy(m => Store.Str(Store.Country(Store.Str(m, "country")), "name"))
                    .OrderBy(g => g.Key)
                    .Select(g => new
                    {
                        Country = g.Key,
                        Cities = g.Select(m => Store.Str(m, "city")).Distinct().OrderBy(c => c).Select(c => new { Name = c }).ToList()
                    }).ToList();
                return Results.Ok(new { ShopCountriesCitiesAreas = countries.Skip((pageNumber - 1) * pageSize).Take(pageSize), TotalCount = countries.Count });
            });

            app.MapGet("/api/rates/dailylist/{countryCode}", (string countryCode) =>
            {
                var country = Store.Country(countryCode);
                if (country == null) return Results.NotFound(Store.Error("CountryNotFound", $"No country {countryCode}."));
                var baseCode = Store.Str(country, "currency");
                var basePerEur = Store.Dec(Store.Currencies.First(c => Store.Str(c, "code") == baseCode), "perEur");
                var today = DateTime.UtcNow.Date;
                return Results.Ok(new
                {
                    countryRates = new
                    {
                        countryCode = (int)Store.Num(country, "numCode"),
                        countryAlpCode = Store.Str(country, "iso3"),
                        version = today.ToString("yyyyMMdd"),
                        @base = baseCode,
                        // One unit of the country's currency in each other currency.
                        rates = Store.Currencies.Where(c => Store.Str(c, "code") != baseCode).Select(c => new
                        {
                            alpCode = Store.Str(c, "code"),
                            numCode = (int)Store.Num(c, "num"),
                            exchangeRate = (double)Math.Round(Store.Dec(c, "perEur") / basePerEur, 6),
                            validFrom = today.ToString("yyyy-MM-dd"),
                            validTo = today.AddDays(1).ToString("yyyy-MM-dd")
                        }).ToList()
                    }
                });
            });

            app.MapGet("/api/forms/supportedcountries", () => Results.Ok(new
            {
                summaries = Store.Countries.Where(c => Store.Bool(c, "taxFree"))
                    .GroupBy(c => Store.Str(c, "region"))
                    .Select(g => g.Select(c => new
                    {
                        countryNumIsoCode = (int)Store.Num(c, "numCode"),
                        countryAlpIsoCode = Store.Str(c, "iso3"),
                        currencyAlpIsoCode = Store.Str(c, "currency"),
                        vatRate = Store.Num(c, "vat"),
                        minimumPurchaseAmount = Store.Num(c, "minPurchase"),
                        countryDescription = new { englishDescription = Store.Str(c, "name"), chineseDescription = Store.Str(c, "nameZh") }
                    }).ToList()).ToList()
            }));

            // The refund calculator's rules, one per tax-free country, made from the seed countries: the VAT in the price less the
            // operator's fee, from the minimum purchase on; the version changes whenever the rules do.
            app.MapGet("/api/forms/refundmanual", (HttpRequest request) =>
            {
                if (string.IsNullOrEmpty(request.Query["apikey"])) return Results.Json(Store.Error("ApiKeyMissing", "The apikey query parameter is required."), statusCode: 401);
                var rules = Store.Countries.Where(c => Store.Bool(c, "taxFree")).Select(c => new
                {
                    countryCode = (int)Store.Num(c, "numCode"),
                    refundRule = 1,
                    vatRate = Store.Dec(c, "vat"),
                    minGrossAmount = Store.Dec(c, "minPurchase"),
                    rounding = "Down",
                    roundingStep = 0.01m,
                    refundTable = new[] { new { amount = Store.Dec(c, "minPurchase"), refundAmount = 0m, rounding = true, percent = new { @base = "vat", rate = 100m - Store.Dec(c, "feePct") } } }
                }).ToList();
                var hash = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(System.Text.Json.JsonSerializer.Serialize(rules)));
                return Results.Ok(new { version = Convert.ToHexString(hash, 0, 4).ToLowerInvariant(), countryRefundRuleInfo = rules });
            });

            // Trip API
            app.MapGet("/api/Cyronia/1.0/Trip/{docId}", (string docId, HttpRequest request, string purchaseAmount = null, string language = null) =>
            {
                lock (Store.Gate)
                {
                    var (form, error) = Refunds.Check(docId, purchaseAmount);
                    return error ?? Results.Ok(Refunds.TripGroups(form, language, request));
                }
            });

            app.MapGet("/api/Cyronia/1.0/Trip/Transaction/{docId}", (string docId, HttpRequest request, string purchaseAmount = null, string language = null) =>
            {
                lock (Store.Gate)
                {
                    var (form, error) = Refunds.Check(docId, purchaseAmount);
                    return error ?? Results.Ok(Refunds.Document(form, language, request));
                }
            });
        }
    }
}
