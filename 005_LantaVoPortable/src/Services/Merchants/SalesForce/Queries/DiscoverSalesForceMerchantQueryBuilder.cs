/*
 * Builds SOQL queries against Account and returns them as URL-ready strings. Each public method
 * starts from CreateQueryBaseForAccount, which writes SELECT, the field list, FROM Account and
 * WHERE on separate lines. It then appends a filter and an ORDER BY clause, and Create joins the
 * lines with '+' and URI-escapes the result. Column names are read by reflection from the
 * JsonProperty attributes on SalesForceAccount, so they match the names used when the response is
 * deserialized. When coordinates are supplied, a DISTANCE expression is both selected under an
 * alias and used as the sort key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using LantaVo.Portable.Api.SalesForce.Model;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Services.Merchants.SalesForce.Queries;

public class DiscoverSalesForceMerchantQueryBuilder
{
    private const string SELECT = "SELECT";
    private const string FROM = "FROM";
    private const string WHERE = "WHERE";
    private const string AND = "AND";
    /// <summary>
    /// The '+' stands for the space, matching the '+' that Create puts between lines.
    /// </summary>
    private const string ORDER_BY = "ORDER+BY";
    private const string MERCHANT_SUB_TYPE = "Merchant";

    public const int NEARBY_RADIUS = 5;

    /// <summary>
    /// Resolved once per instance from SalesForceAccount's JsonProperty names, in this order.
    /// </summary>
    private readonly string[] _merchantBaseQueryFields =
    [
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Id))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Name))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Brand))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.StoreName))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Street))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.City))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.PostalCode))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Country))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Phone))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Latitude))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.Longitude))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.ProductCategory))!,
        GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.TopBrands))!
    ];

    /// <summary>
    /// Latitude, longitude and unit are inserted as given, for example DISTANCE(Pub_Geolocation__c,
    /// GEOLOCATION(48.1,11.5), 'km').
    /// </summary>
    private Func<string, string, string, string> DistanceCalcFunction => (lat, lon, unit) =>
        $"DISTANCE(Pub_Geolocation__c, GEOLOCATION({lat},{lon}), '{unit}')";

    /// <summary>
    /// The '+' separates the expression from its alias, so the computed distance comes back under
    /// DistanceToOwnLocation's JSON name.
    /// </summary>
    private Func<string, string, string, string> DistanceCalcQueryField => (lat, lon, unit) =>
        DistanceCalcFunction(lat, lon, unit) + '+' + GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.DistanceToOwnLocation));

    public string GetMerchantsForCity(string cityName, IGeolocation? location = null, string? unit = "km")
    {
        // A fresh list is built on every call, so the shared base field array is never changed by
        // adding the distance column.
        var merchantQueryFields = location is null 
            ? new List<string>(_merchantBaseQueryFields) 
            : new List<string>(_merchantBaseQueryFields) { DistanceCalcQueryField(location.Latitude, location.Longitude, unit!) };

        var sb = CreateQueryBaseForAccount(merchantQueryFields);
        // The city is compared as a quoted literal, so O'Fallon becomes 'O\'Fallon'.
        sb.AppendLine($"{GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.City))!}='{EscapeSoqlLiteral(cityName)}'");
        // With a location, results are ordered nearest first; without one, they are ordered by
        // store name.
        if (location is not null)
        {
            sb.AppendLine(ORDER_BY);
            sb.AppendLine(DistanceCalcFunction(location.Latitude, location.Longitude, unit!));
        }
        else
        {
            sb.AppendLine(ORDER_BY);
            sb.AppendLine(GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.StoreName)));
        }

        return Create(sb);
    }

    public string GetMerchantsForByLocation(IGeolocation location, string unit = "km", double? searchRadius = NEARBY_RADIUS)
    {
        // A null radius falls back to NEARBY_RADIUS, which is 5.
        double? radius = searchRadius ?? NEARBY_RADIUS; // Fallback to default value if null
        var merchantQueryFields = new List<string>(_merchantBaseQueryFields) { DistanceCalcQueryField(location.Latitude, location.Longitude, unit) };
        var sb = CreateQueryBaseForAccount(merchantQueryFields);
        // Invariant culture renders 2.5 as "2.5" rather than "2,5", which would not parse in the
        // query.
        sb.AppendLine($"{DistanceCalcFunction(location.Latitude, location.Longitude, unit)} < {radius.Value.ToString(CultureInfo.InvariantCulture)}");
        sb.AppendLine(ORDER_BY);
        sb.AppendLine(DistanceCalcFunction(location.Latitude, location.Longitude, unit));
        return Create(sb);
    }

    public string GetMerchantsByIds(string[] ids, string? latitude = null, string? longitude = null, string? unit = "km")
    {
        // An empty id array returns an empty string instead of building an "Id IN ()" clause.
        if (ids.Length == 0) return string.Empty;

        // The distance column and distance ordering are used unless both latitude and longitude
        // are null.
        var merchantQueryFields =
            latitude is null && longitude is null
                ? new List<string>(_merchantBaseQueryFields)
                : new List<string>(_merchantBaseQueryFields)
                {
                    DistanceCalcQueryField(latitude!, longitude!, unit!)
                };

        var sb = CreateQueryBaseForAccount(merchantQueryFields);
        // Each id is escaped and single-quoted, so ["a","b"] becomes 'a','b'.
        var idList = string.Join(",", ids.Select(x => string.Format("'{0}'", EscapeSoqlLiteral(x))).ToList());
        sb.AppendLine($"Id+IN+({idList})");
        if (latitude is null && longitude is null)
        {
            sb.AppendLine(ORDER_BY);
            sb.AppendLine(GetJsonPropertyName<SalesForceAccount>(nameof(SalesForceAccount.StoreName)));
        }
        else
        {
            sb.AppendLine(ORDER_BY);
            sb.AppendLine(DistanceCalcFunction(latitude!, longitude!, unit!));
        }
        return Create(sb);
    }

    /// <summary>
    /// Create a query base with the specified fields and filters.
    /// Using '+' and URL-encoding of query:
    /// https://help.salesforce.com/s/articleView?id=sf.connectedapps_url_hardening.htm&type=5
    /// </summary>
    private StringBuilder CreateQueryBaseForAccount(List<string> merchantQueryFields)
    {
        var sb = new StringBuilder();
        sb.AppendLine(SELECT);
        sb.AppendLine($"{string.Join(',', merchantQueryFields)}");
        sb.AppendLine(FROM);
        sb.AppendLine("Account");
        sb.AppendLine(WHERE);
        return sb;
    }
    
    /// <summary>
    /// Trim removes the trailing newline left by AppendLine, so no trailing '+' appears. Replacing
    /// Environment.NewLine, which AppendLine writes, joins the lines as in
    /// SELECT+Id,Name+FROM+Account+WHERE+...
    /// </summary>
    private string Create(StringBuilder sb) => Uri.EscapeUriString(sb.ToString().Trim().Replace(Environment.NewLine, "+"));

    /// <summary>
    /// Backslashes are doubled first, so the backslashes added in front of quotes are not doubled
    /// again; null input returns null.
    /// </summary>
    private static string? EscapeSoqlLiteral(string? value) => value?.Replace("\\", "\\\\").Replace("'", "\\'");

    /// <summary>
    /// Returns null when the property does not exist or has no JsonProperty attribute.
    /// </summary>
    private static string? GetJsonPropertyName<T>(string propertyName) => typeof(T).GetRuntimeProperty(propertyName)?
        .GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName;
}
