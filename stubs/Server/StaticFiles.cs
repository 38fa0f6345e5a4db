// Stand-in for the static file server (ApiResources.StaticFileServerBaseUrl): per-language files, those built from the seed data made on request.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class StaticFiles
    {
        public static string Server(HttpRequest request) => $"{request.Scheme}://{request.Host}";

        public static string ImageUrl(HttpRequest request, string jcr, string area = "Square", string resolution = "400x400") =>
            $"{Server(request)}/.imaging/focalarea/{area}/{resolution}/dam/{jcr}/a";

        static string Fmt(string format, params object[] args) => string.Format(CultureInfo.InvariantCulture, format, args);

        static object Point(JsonNode p) => new
        {
            Category = Store.Str(p, "category"),
            CountryCode = Store.Str(Store.Country(Store.Str(p, "country")), "iso3"),
            Country = Store.Str(Store.Country(Store.Str(p, "country")), "name"),
            City = Store.Str(p, "city"),
            LocationName = Store.Str(p, "locationName"),
            AirportCode = Store.Str(p, "airportCode"),
            AirportLocation = Store.Str(p, "airportLocation"),
            Address = Store.Get(p, "address"),
            Latitude = Store.Inv(Store.Num(p, "latitude")),
            Longitude = Store.Inv(Store.Num(p, "longitude")),
            OpeningHours = Store.Get(p, "openingHours")?.AsArray().Select(i => new { Headline = Store.Str(i, "headline"), Text = Store.Str(i, "text") }),
            Information = Store.Get(p, "information")?.AsArray().Select(i => new { Headline = Store.Str(i, "headline"), Text = Store.Str(i, "text") })
        };

        /// <summary>A file kept as it is, in the language asked for or else in English; "{server}" becomes this server's address, "{lang}" the language when given.</summary>
        static IResult SeedFile(string lang, string name, HttpRequest request, string language = null)
        {
            if (!Regex.IsMatch(name, @"^[A-Za-z0-9_\-]+\.json$") || !Regex.IsMatch(lang, @"^[A-Za-z_\-]+$")) return Results.NotFound();
            var path = new[] { lang, "en" }.Select(l => Path.Combine(Store.DataDir, "Static", l, name)).FirstOrDefault(File.Exists);
            if (path == null) return Results.NotFound();
            var text = File.ReadAllText(path).Replace("{server}", Server(request));
            return Results.Text(language == null ? text : text.Replace("{lang}", language), "application/json");
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapGet("/content/{lang}/geoFences1.json", (string lang, HttpRequest request) =>
            {
                var points = Store.Points.Select(p =>
                {
                    var airport = !string.IsNullOrEmpty(Store.Str(p, "airportCode"));
                    var kind = Store.Str(p, "category");
                    var text = Store.Text(lang, "geofence", kind);
                    var name = Store.Str(p, "locationName");
                    return new
                    {
                        countryCode = Store.Str(Store.Country(Store.Str(p, "country")), "iso3"),
                        countryName = Store.Str(Store.Country(Store.Str(p, "country")), "name"),
                        locationName = name,
                        notificationLatitude = Store.Num(p, "latitude"),
                        notificationLongitude = Store.Num(p, "longitude"),
                        notificationRadius = airport ? 2000L : 300L,
                        notificationTitle = Fmt(text[0].GetValue<string>(), name),
                        notificationBody = Fmt(text[1].GetValue<string>(), name),
                        notificationIcon = kind,
                        appLink = $"lantavo://more/{kind}",
                        landingPageLatitude = Store.Num(p, "latitude"),
                        landingPageLongitude = Store.Num(p, "longitude"),
                        landingPageRadius = airport ? 1000L : 150L,
                        landingPageImageUrl = ImageUrl(request, $"points/{Store.Str(p, "city")}", "Cinema", "800x400"),
                        landingPageTitle = Fmt(text[0].GetValue<string>(), name),
                        landingPageBody = string.Join(" ", Store.Get(p, "address").AsArray().Select(a => a.GetValue<string>()))
                    };
                });
                var stores = Store.Merchants.Select(m =>
                {
                    var text = Store.Text(lang, "geofence", "stores");
                    var name = Store.Str(m, "storeName");
                    return new
                    {
                        countryCode = Store.Str(Store.Country(Store.Str(m, "country")), "iso3"),
                        countryName = Store.Str(Store.Country(Store.Str(m, "country")), "name"),
                        locationName = name,
                        notificationLatitude = Store.Num(m, "latitude"),
                        notificationLongitude = Store.Num(m, "longitude"),
                        notificationRadius = 200L,
                        notificationTitle = Fmt(text[0].GetValue<string>(), name),
                        notificationBody = Fmt(text[1].GetValue<string>(), name, Store.Str(m, "street")),
                        notificationIcon = "stores",
                        appLink = $"lantavo://discover/stores/{Store.Str(m, "id")}",
                        landingPageLatitude = Store.Num(m, "latitude"),
                        landingPageLongitude = Store.Num(m, "longitude"),
                        landingPageRadius = 100L,
                        landingPageImageUrl = ImageUrl(request, Store.Str(m, "image"), "Cinema", "800x400"),
                        landingPageTitle = name,
                        landingPageBody = Store.Str(m, "body")
                    };
                });
                return Results.Ok(points.Concat(stores).ToList());
            });

            app.MapGet("/content/{lang}/merchants_cities.json", (string lang) =>
                Results.Ok(Store.Merchants.GroupBy(m => (Store.Str(m, "country"), Store.Str(m, "city"))).Select(g =>
                {
                    var country = Store.Country(g.Key.Item1);
                    return new
                    {
                        CountryCode = Store.Str(country, "iso3"),
                        CountryName = lang.StartsWith("zh") ? Store.Str(country, "nameZh") : Store.Str(country, "name"),
                        CityName = g.Key.Item2,
                        DisplayCityName = g.Key.Item2,
                        // The city's centre is taken as the middle of its shops.
                        Latitude = Store.Inv(Math.Round(g.Average(m => Store.Num(m, "latitude")), 5)),
                        Longitude = Store.Inv(Math.Round(g.Average(m => Store.Num(m, "longitude")), 5))
                    };
                }).OrderBy(c => c.CountryName).ThenBy(c => c.CityName).ToList()));

            app.MapGet("/{lang}/merchants/{file}", (string lang, string file) =>
            {
                // merchants_{countryCode}_{city}.json; the city name may itself hold "_".
                var match = Regex.Match(file, @"^merchants_([A-Za-z]{2,3})_(.+)\.json$");
                if (!match.Success) return Results.NotFound();
                var country = Store.Country(match.Groups[1].Value);
                var shops = Store.Merchants.Where(m => Store.Country(Store.Str(m, "country")) == country
                    && string.Equals(Store.Str(m, "city"), match.Groups[2].Value, StringComparison.OrdinalIgnoreCase)).ToList();
                if (country == null || shops.Count == 0) return Results.NotFound();
                return Results.Ok(new
                {
                    CountryCode = Store.Str(country, "iso3"),
                    Country = Store.Str(country, "name"),
                    CountryPrefix = Store.Str(country, "dialCode"),
                    City = Store.Str(shops[0], "city"),
                    Merchants = shops.OrderBy(m => Store.Str(m, "storeName")).Select(m => new
                    {
                        BrandName = Store.Str(m, "brand"),
                        MerchantName = Store.Str(m, "storeName"),
                        Latitude = Store.Inv(Store.Num(m, "latitude")),
                        Longitude = Store.Inv(Store.Num(m, "longitude")),
                        Phone = Store.Str(m, "phone"),
                        Category = Store.Get(m, "category"),
                        Address = new[] { Store.Str(m, "street"), $"{Store.Str(m, "postCode")} {Store.Str(m, "city")}" }
                    }).ToList()
                });
            });

            app.MapGet("/{lang}/customsrefunds/customsRefundPoints.json", (string lang) => Results.Ok(new
            {
                RefundPoints = Store.Points.Where(p => Store.Str(p, "category") == "refund").Select(Point).ToList(),
                CustomsDesks = Store.Points.Where(p => Store.Str(p, "category") == "customs").Select(Point).ToList()
            }));

            app.MapGet("/content/{lang}/homecards.json", (string lang, HttpRequest request) => SeedFile(lang, "homecards.json", request));

            // Coupons: the seed file, with each coupon's pass served beside it.
            app.MapGet("/content/{lang}/coupons.json", (string lang, HttpRequest request) => SeedFile(lang, "coupons.json", request, lang));
            app.MapGet("/content/{lang}/coupons/{id}.pkpass", (string lang, string id) =>
            {
                var path = new[] { lang, "en" }.Select(l => Path.Combine(Store.DataDir, "Static", l, "coupons.json")).FirstOrDefault(File.Exists);
                var coupon = path == null ? null : JsonNode.Parse(File.ReadAllText(path)).AsArray().FirstOrDefault(c => Store.Str(c, "id") == id);
                if (coupon == null) return Results.NotFound();
                return Passbook.Pass("pass.com.cyronia.ios.CyroNia.coupon", id, Store.Str(coupon, "title"), Store.Str(coupon, "promoCode"), "coupon", new
                {
                    primaryFields = new[] { new { key = "offer", label = "Offer", value = Store.Str(coupon, "title") } },
                    secondaryFields = new[] { new { key = "where", label = "Where", value = Store.Str(coupon, "subtitle") } },
                    auxiliaryFields = new[] { new { key = "code", label = "Code", value = Store.Str(coupon, "promoCode") } }
                });
            });

            // Reference lists made from the seed countries: destinations (those with tax-free shopping) and the sign-up countries.
            app.MapGet("/{lang}/countries.json", (string lang, HttpRequest request) => Results.Ok(Store.Countries.Where(c => Store.Bool(c, "taxFree")).Select(c => new
            {
                Country = lang.StartsWith("zh") ? Store.Str(c, "nameZh") : Store.Str(c, "name"),
                CountryCode = Store.Str(c, "iso3"),
                CountryCodeA2 = Store.Str(c, "iso2"),
                WelcomeText = Fmt("Shop tax free in {0} and get back part of the {1}% VAT.", Store.Str(c, "name"), Store.Inv(Store.Dec(c, "vat"))),
                ImageUrl = ImageUrl(request, $"countries/{Store.Str(c, "iso3")}", "Cinema", "800x400"),
                CountryCodeNumeric = (int)Store.Num(c, "numCode"),
                CurrencyCode = Store.Str(c, "currency"),
                Informations = new[]
                {
                    new { Headline = "VAT", Text = Fmt("{0}%", Store.Inv(Store.Dec(c, "vat"))) },
                    new { Headline = "Minimum purchase", Text = Fmt("{0} {1} on one form", Store.Inv(Store.Dec(c, "minPurchase")), Store.Str(c, "currency")) },
                    new { Headline = "Refund", Text = Fmt("The VAT in the price less a {0}% fee", Store.Inv(Store.Dec(c, "feePct"))) }
                }
            }).ToList()));

            app.MapGet("/{lang}/signupcountries.json", (string lang) => Results.Ok(Store.Countries.Select(c => new
            {
                CountryName = lang.StartsWith("zh") ? Store.Str(c, "nameZh") : Store.Str(c, "name"),
                CountryCode = Store.Str(c, "iso3"),
                CountryCodeNum = Store.Str(c, "numCode"),
                CurrencyCode = Store.Str(c, "currency"),
                Prefix = Store.Str(c, "dialCode")
            }).OrderBy(c => c.CountryName).ToList()));

            // App settings and app version notices: /{lang}/AppSettingsiOS.json, /{lang}/AppVersionAndroid.json, ...
            app.MapGet("/{lang}/{name}.json", (string lang, string name, HttpRequest request) => SeedFile(lang, name + ".json", request));
        }
    }
}
