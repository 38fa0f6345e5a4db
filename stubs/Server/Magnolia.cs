// Stand-in for the Magnolia CMS delivery API (".rest/delivery/..." and ".imaging/..." under the server root): stores, top destinations, images.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class Magnolia
    {
        static double? Coordinate(string s) =>
            double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;

        static Dictionary<string, object> Store_(JsonNode m, double? lat, double? lon) => new Dictionary<string, object>
        {
            ["@id"] = Store.Str(m, "id"),
            ["salesforceId"] = Store.Str(m, "id"),
            ["title"] = Store.Str(m, "storeName"),
            ["brand"] = Store.Str(m, "brand"),
            ["street"] = Store.Str(m, "street"),
            ["city"] = Store.Str(m, "city"),
            ["latitude"] = Store.Inv(Store.Num(m, "latitude")),
            ["longitude"] = Store.Inv(Store.Num(m, "longitude")),
            ["distance"] = lat is double a && lon is double b ? Math.Round(Store.DistanceKm(a, b, Store.Num(m, "latitude"), Store.Num(m, "longitude")), 3) : null
        };

        static IResult Stores(IEnumerable<JsonNode> shops, double? lat, double? lon)
        {
            var results = shops.Select(m => Store_(m, lat, lon));
            results = lat != null && lon != null ? results.OrderBy(r => (double)r["distance"]) : results.OrderBy(r => (string)r["title"]);
            return Results.Ok(new { results = results.ToList() });
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            // By country and city, or around a point within a radius in km.
            app.MapGet("/.rest/delivery/listStores/v1", (string country = null, string city = null, string latitude = null, string longitude = null, string radius = null) =>
            {
                double? lat = Coordinate(latitude), lon = Coordinate(longitude), within = Coordinate(radius);
                if (country == null && city == null && (lat == null || lon == null))
                    return Results.BadRequest(new { error = "Give country and city, or latitude and longitude." });
                var countryNode = country == null ? null : Store.Country(country);
                var shops = Store.Merchants.Where(m =>
                    (country == null || (countryNode != null && Store.Country(Store.Str(m, "country")) == countryNode))
                    && (city == null || string.Equals(RemoveAccents(Store.Str(m, "city")), RemoveAccents(city), StringComparison.OrdinalIgnoreCase))
                    && (within == null || lat == null || lon == null || Store.DistanceKm(lat.Value, lon.Value, Store.Num(m, "latitude"), Store.Num(m, "longitude")) <= within));
                return Stores(shops, lat, lon);
            });

            // By ids joined with "|".
            app.MapGet("/.rest/delivery/storeLocator/v1", (string salesforceId = null, string latitude = null, string longitude = null) =>
            {
                var ids = (salesforceId ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                return Stores(Store.Merchants.Where(m => ids.Contains(Store.Str(m, "id"))), Coordinate(latitude), Coordinate(longitude));
            });

            app.MapGet("/.rest/delivery/countries/v1", (bool isTopDestination = false, string orderBy = null, string lang = null) =>
            {
                var zh = lang?.StartsWith("zh", StringComparison.OrdinalIgnoreCase) == true;
                var list = Store.Countries.Where(c => Store.Bool(c, "taxFree") && (!isTopDestination || Store.Bool(c, "topDestination")))
                    .Select(c => new
                    {
                        countryKey = Store.Str(c, "iso2"),
                        posterImage = $"countries/{Store.Str(c, "iso2").ToLowerInvariant()}",
                        title = zh ? Store.Str(c, "nameZh") : Store.Str(c, "name"),
                        minimalPurchaseAmount = Store.Inv(Store.Num(c, "minPurchase")),
                        vats = new { vats0 = new { text = $"{Store.Inv(Store.Num(c, "vat"))}%", vat = Store.Inv(Store.Num(c, "vat")) } }
                    });
                if (orderBy == "title") list = list.OrderBy(c => c.title, StringComparer.Create(CultureInfo.InvariantCulture, true));
                var results = list.ToList();
                return Results.Ok(new { total = results.Count, results });
            });

            // An image of the asked size, its colour made from the asset's name (no assets are stored here).
            app.MapGet("/.imaging/focalarea/{area}/{resolution}/dam/{**asset}", (string area, string resolution, string asset) =>
            {
                var size = resolution.Split('x');
                if (size.Length != 2 || !int.TryParse(size[0], out var w) || !int.TryParse(size[1], out var h) || w < 1 || h < 1 || w > 2000 || h > 2000)
                    return Results.BadRequest();
                var hash = asset.Aggregate(17u, (acc, ch) => acc * 31 + ch);
                return Results.File(Bitmap(w, h, (byte)hash, (byte)(hash >> 8), (byte)(hash >> 16)), "image/bmp");
            });
        }

        static string RemoveAccents(string s) => new string(s.Normalize(System.Text.NormalizationForm.FormD)
            .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());

        /// <summary>A 24-bit BMP of one colour.</summary>
        static byte[] Bitmap(int width, int height, byte r, byte g, byte b)
        {
            int row = (width * 3 + 3) & ~3, size = 54 + row * height;
            var bmp = new byte[size];
            void Put(int at, int value) => BitConverter.GetBytes(value).CopyTo(bmp, at);
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
            Put(2, size); Put(10, 54); Put(14, 40); Put(18, width); Put(22, height);
            bmp[26] = 1; bmp[28] = 24; Put(34, row * height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int at = 54 + y * row + x * 3;
                    bmp[at] = b; bmp[at + 1] = g; bmp[at + 2] = r;
                }
            return bmp;
        }
    }
}
