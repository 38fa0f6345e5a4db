// Stand-in for Salesforce (ApiResources.SalesForceAuthUrl "/services/oauth2/token", SalesForceServiceUrl "/services/data/v41.0/"): password-grant tokens and SOQL queries of merchant Accounts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class SalesForce
    {
        /// <summary>
        /// Tokens stay valid until the process ends, unlike Salesforce, where sessions time out and
        /// can be revoked.
        /// </summary>
        static readonly HashSet<string> Tokens = new HashSet<string>();
        /// <summary>
        /// Salesforce signs id plus issued_at with the connected app's client secret; this key is
        /// random for each run, so a client checking the signature with its secret finds it does
        /// not match.
        /// </summary>
        static readonly byte[] SigningKey = RandomNumberGenerator.GetBytes(32);

        /// <summary>The Account fields, by their API names, of a seeded merchant.</summary>
        static Dictionary<string, object> Account(JsonNode m) => new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["Id"] = Store.Str(m, "id"),
            ["Name"] = Store.Str(m, "brand"),
            ["Pub_Brand__c"] = Store.Str(m, "brand"),
            ["Pub_Store_Name__c"] = Store.Str(m, "storeName"),
            ["Pub_Address_Street__c"] = Store.Str(m, "street"),
            ["Pub_Address_City__c"] = Store.Str(m, "city"),
            ["Pub_Address_Zip_Postal_Code__c"] = Store.Str(m, "postCode"),
            ["Pub_Address_Country__c"] = Store.Str(Store.Country(Store.Str(m, "country")), "name"),
            ["Pub_Phone__c"] = Store.Str(m, "phone"),
            ["Pub_Latitude__c"] = Store.Inv(Store.Num(m, "latitude")),
            ["Pub_Longitude__c"] = Store.Inv(Store.Num(m, "longitude")),
            ["Pub_Product_Category__c"] = string.Join(";", Store.Get(m, "category").AsArray().Select(c => c.GetValue<string>())),
            ["Pub_Multibrand_shop_top_brands__c"] = Store.Str(m, "topBrands"),
            ["Sub_Type__c"] = "Merchant",
            ["Pub_Publish__c"] = true
        };

        static readonly Regex Distance = new Regex(@"DISTANCE\(\s*Pub_Geolocation__c\s*,\s*GEOLOCATION\(\s*([-\d.]+)\s*,\s*([-\d.]+)\s*\)\s*,\s*'(km|mi)'\s*\)", RegexOptions.IgnoreCase);

        static double DistanceTo(Match d, JsonNode m)
        {
            var km = Store.DistanceKm(double.Parse(d.Groups[1].Value, CultureInfo.InvariantCulture), double.Parse(d.Groups[2].Value, CultureInfo.InvariantCulture),
                Store.Num(m, "latitude"), Store.Num(m, "longitude"));
            return d.Groups[3].Value.ToLowerInvariant() == "mi" ? km / 1.609344 : km;
        }

        static string Unquote(string literal) => literal.Substring(1, literal.Length - 2).Replace("\\'", "'").Replace("\\\\", "\\");

        /// <summary>
        /// Runs the SOQL the app sends: SELECT fields [, DISTANCE(...) alias] FROM Account WHERE conditions joined by AND
        /// (Field='value', Id IN ('a','b'), DISTANCE(...) &lt; radius) ORDER BY a field or DISTANCE(...).
        /// </summary>
        static object Query(string soql, HttpRequest request)
        {
            // Only SELECT from Account is parsed, with WHERE terms joined by AND and one ORDER BY;
            // real SOQL also takes OR, LIMIT, OFFSET, subqueries and other objects.
            var q = Regex.Match(soql.Trim(), @"^SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(.+?))?(?:\s+ORDER\s+BY\s+(.+?))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!q.Success) throw new FormatException("unexpected token");
            // Salesforce reports an unknown object with errorCode INVALID_TYPE; here it reaches
            // the caller as MALFORMED_QUERY.
            if (!q.Groups[2].Value.Equals("Account", StringComparison.OrdinalIgnoreCase)) throw new FormatException($"sObject type '{q.Groups[2].Value}' is not supported");

            // Fields: the distance expression with its alias first, then the plain names.
            var selectText = q.Groups[1].Value;
            string distanceAlias = null;
            Match selectDistance = Distance.Match(selectText);
            if (selectDistance.Success)
            {
                var after = Regex.Match(selectText.Substring(selectDistance.Index + selectDistance.Length), @"^\s+(\w+)");
                distanceAlias = after.Success ? after.Groups[1].Value : "expr0";
                selectText = selectText.Remove(selectDistance.Index, selectDistance.Length + after.Length);
            }
            var fields = selectText.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();

            IEnumerable<JsonNode> rows = Store.Merchants;
            if (q.Groups[3].Success)
            {
                foreach (var condition in Regex.Split(q.Groups[3].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
                {
                    Match m;
                    if ((m = Regex.Match(condition, @"^(\w+)\s*=\s*('(?:[^'\\]|\\.)*')$")).Success)
                    {
                        var (field, value) = (m.Groups[1].Value, Unquote(m.Groups[2].Value));
                        rows = rows.Where(r => string.Equals(Account(r).GetValueOrDefault(field)?.ToString(), value, StringComparison.OrdinalIgnoreCase)).ToList();
                    }
                    else if ((m = Regex.Match(condition, @"^(\w+)\s+IN\s*\((.*)\)$", RegexOptions.IgnoreCase)).Success)
                    {
                        var field = m.Groups[1].Value;
                        var values = Regex.Matches(m.Groups[2].Value, @"'(?:[^'\\]|\\.)*'").Select(v => Unquote(v.Value)).ToHashSet();
                        rows = rows.Where(r => values.Contains(Account(r).GetValueOrDefault(field)?.ToString())).ToList();
                    }
                    else if ((m = Distance.Match(condition)).Success && Regex.Match(condition.Substring(m.Index + m.Length), @"^\s*(<|>)\s*([\d.]+)$") is var limit && limit.Success)
                    {
                        var bound = double.Parse(limit.Groups[2].Value, CultureInfo.InvariantCulture);
                        var d = m;
                        rows = rows.Where(r => limit.Groups[1].Value == "<" ? DistanceTo(d, r) < bound : DistanceTo(d, r) > bound).ToList();
                    }
                    else throw new FormatException($"unexpected condition: {condition}");
                }
            }

            if (q.Groups[4].Success)
            {
                var order = q.Groups[4].Value.Trim();
                var desc = order.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase);
                order = Regex.Replace(order, @"\s+(ASC|DESC)$", "", RegexOptions.IgnoreCase);
                var byDistance = Distance.Match(order);
                Func<JsonNode, IComparable> key = byDistance.Success ? r => DistanceTo(byDistance, r) : r => Account(r).GetValueOrDefault(order)?.ToString() ?? "";
                rows = desc ? rows.OrderByDescending(key) : rows.OrderBy(key);
            }

            var records = rows.Select(r =>
            {
                var account = Account(r);
                var record = new Dictionary<string, object>
                {
                    ["attributes"] = new { type = "Account", url = $"/services/data/v41.0/sobjects/Account/{account["Id"]}" }
                };
                foreach (var f in fields)
                {
                    // Salesforce refuses an unknown column with INVALID_FIELD before running the
                    // query; here the check runs on each returned row, so a query that matches no
                    // rows passes, and a failure carries MALFORMED_QUERY.
                    if (!account.ContainsKey(f)) throw new FormatException($"No such column '{f}' on entity 'Account'");
                    record[f] = account[f];
                }
                if (distanceAlias != null) record[distanceAlias] = Math.Round(DistanceTo(selectDistance, r), 6);
                return record;
            }).ToList();
            // Salesforce splits results of more than 2000 records into pages reached through
            // nextRecordsUrl; this always returns every row at once, with done true.
            return new { totalSize = records.Count, done = true, records };
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapPost("/services/oauth2/token", async (HttpRequest request) =>
            {
                var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
                string Field(string name) => form?[name].ToString();
                // Any non-empty credentials are accepted, unlike Salesforce, which checks them; a
                // grant type other than password also gets invalid_grant here, where Salesforce
                // answers unsupported_grant_type.
                if (Field("grant_type") != "password" || new[] { "client_id", "client_secret", "username", "password" }.Any(n => string.IsNullOrEmpty(Field(n))))
                    return Results.BadRequest(new { error = "invalid_grant", error_description = "authentication failure" });
                var token = "00D" + Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).Replace('+', '.').Replace('/', '_');
                var issuedAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(CultureInfo.InvariantCulture);
                var id = $"{StaticFiles.Server(request)}/id/00D000000000001/005{Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Field("username"))))[..12]}";
                lock (Store.Gate) Tokens.Add(token);
                return Results.Ok(new
                {
                    access_token = token,
                    instance_url = StaticFiles.Server(request),
                    id,
                    token_type = "Bearer",
                    issued_at = issuedAt,
                    signature = Convert.ToBase64String(HMACSHA256.HashData(SigningKey, Encoding.UTF8.GetBytes(id + issuedAt)))
                });
            });

            app.MapGet("/services/data/v41.0/query", (HttpRequest request, string q = null) =>
            {
                var header = request.Headers.Authorization.ToString();
                lock (Store.Gate)
                    if (!header.StartsWith("Bearer ") || !Tokens.Contains(header.Substring(7).Trim()))
                        return Results.Json(new[] { new { message = "Session expired or invalid", errorCode = "INVALID_SESSION_ID" } }, statusCode: 401);
                if (string.IsNullOrWhiteSpace(q))
                    return Results.Json(new[] { new { message = "A query string has to be specified", errorCode = "MALFORMED_QUERY" } }, statusCode: 400);
                try
                {
                    return Results.Ok(Query(q, request));
                }
                catch (FormatException e)
                {
                    return Results.Json(new[] { new { message = e.Message, errorCode = "MALFORMED_QUERY" } }, statusCode: 400);
                }
            });
        }
    }
}
