// Stand-in for the LantaVo servers' storage: the seed data beside the program, loaded once, and the state the requests change, held in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LantaVo.Stubs.Server
{
    /// <summary>A traveller: a member of the loyalty scheme when it has an e-mail address, else a guest known by passport.</summary>
    public class Traveller
    {
        public int Id;
        public JsonObject Profile;
        public string Password;
        public string CardNumber;
        public DateTimeOffset CreatedAt;
        // Mars v2: the sign-in service's id of the account, the verifications made, the documents linked by hand.
        public string AzureId;
        public readonly List<JsonObject> Verifications = new List<JsonObject>();
        public readonly HashSet<string> DocIds = new HashSet<string>();
        /// <summary>An account the sign-in service's sign-up opened, whose traveller profile Mars v2 has not been given yet.</summary>
        public bool AwaitsProfile;
        public string Email => Store.Str(Profile, "EmailAddress");
        public bool IsMember => !string.IsNullOrEmpty(Email);
        public JsonNode Passport => Store.Get(Profile, "Passport") ?? Store.Get(Profile, "Document");
        public string PassportNumber => Store.Str(Passport, "number");
        public string PassportCountry => Store.Str(Passport, "country") ?? Store.Str(Store.Get(Passport, "CountryOfIssue"), "Code");
    }

    public class Device
    {
        public string Id;
        public JsonNode Installation;
        public int? TravellerId;
        public HashSet<string> DocIds = new HashSet<string>();
    }

    public static class Store
    {
        public static readonly object Gate = new object();
        public static string DataDir;
        public static JsonArray Countries, Currencies, Merchants, Points, Forms;
        public static JsonObject Texts;
        public static readonly List<Traveller> Travellers = new List<Traveller>();
        public static readonly Dictionary<string, Device> Devices = new Dictionary<string, Device>();

        public static void Load(string dataDir)
        {
            DataDir = dataDir;
            Countries = Read("countries.json").AsArray();
            Currencies = Read("currencies.json").AsArray();
            Merchants = Read("merchants.json").AsArray();
            Points = Read("points.json").AsArray();
            Forms = Read("forms.json").AsArray();
            Texts = Read("texts.json").AsObject();
            foreach (var seed in Read("travellers.json").AsArray())
            {
                var traveller = AddTraveller(seed["profile"].DeepClone().AsObject(), Str(seed, "password"));
                traveller.CreatedAt = DateTimeOffset.Parse(Str(seed, "createdAt"), CultureInfo.InvariantCulture);
            }
        }

        static JsonNode Read(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(DataDir, name)));

        // ---- JSON helpers: the clients' JSON mixes PascalCase and camelCase, so names are looked up ignoring case.
        public static JsonNode Get(JsonNode node, string name)
        {
            if (node is not JsonObject obj) return null;
            foreach (var pair in obj)
                if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase)) return pair.Value;
            return null;
        }

        public static string Str(JsonNode node, string name)
        {
            var value = Get(node, name);
            return value is JsonValue v ? (v.TryGetValue(out string s) ? s : v.ToJsonString()) : null;
        }

        public static double Num(JsonNode node, string name) => Get(node, name)?.GetValue<double>() ?? 0;
        public static decimal Dec(JsonNode node, string name) => Get(node, name)?.GetValue<decimal>() ?? 0;
        public static bool Bool(JsonNode node, string name) => Get(node, name) is JsonValue v && v.TryGetValue(out bool b) && b;

        public static void Set(JsonObject obj, string name, JsonNode value)
        {
            foreach (var key in obj.Select(p => p.Key).Where(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)).ToList())
                obj.Remove(key);
            obj[name] = value;
        }

        /// <summary>Drops the properties sent as null, so a stored profile holds only what was given (as a typed store would).</summary>
        public static JsonObject WithoutNulls(JsonObject obj)
        {
            foreach (var key in obj.Where(p => p.Value == null).Select(p => p.Key).ToList()) obj.Remove(key);
            foreach (var child in obj.Select(p => p.Value).OfType<JsonObject>()) WithoutNulls(child);
            return obj;
        }

        public static string Inv(decimal d) => d.ToString(CultureInfo.InvariantCulture);
        public static string Inv(double d) => d.ToString(CultureInfo.InvariantCulture);

        public static decimal? ParseAmount(string s) =>
            decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : null;

        // ---- Look-ups
        public static JsonNode Country(string code) => Countries.FirstOrDefault(c =>
            new[] { Str(c, "iso2"), Str(c, "iso3"), Str(c, "name"), Str(c, "numCode") }.Any(v => string.Equals(v, code?.Trim(), StringComparison.OrdinalIgnoreCase)));

        public static JsonNode Merchant(string id) => Merchants.FirstOrDefault(m => Str(m, "id") == id);
        public static JsonNode Form(string docId) => Forms.FirstOrDefault(f => Str(f, "docId") == docId);
        public static JsonNode FormCountry(JsonNode form) => Country(Str(Merchant(Str(form, "merchantId")), "country"));

        public static Traveller TravellerById(int id) => Travellers.FirstOrDefault(t => t.Id == id);
        public static Traveller TravellerByEmail(string email) =>
            Travellers.FirstOrDefault(t => t.IsMember && string.Equals(t.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        public static Traveller TravellerByPassport(string number, string country) =>
            Travellers.FirstOrDefault(t => SamePassport(t.PassportNumber, t.PassportCountry, number, country));

        public static bool SamePassport(string n1, string c1, string n2, string c2) =>
            !string.IsNullOrEmpty(n1) && string.Equals(n1.Trim(), n2?.Trim(), StringComparison.OrdinalIgnoreCase)
            && (string.IsNullOrEmpty(c2) || string.IsNullOrEmpty(c1) || SameCountry(c1, c2));

        public static bool SameCountry(string a, string b)
        {
            var ca = Country(a);
            return ca != null ? ca == Country(b) : string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static Traveller AddTraveller(JsonObject profile, string password)
        {
            var traveller = new Traveller
            {
                Id = Travellers.Count == 0 ? 100001 : Travellers.Max(t => t.Id) + 1,
                Profile = profile,
                Password = password,
                CreatedAt = DateTimeOffset.UtcNow
            };
            profile.Remove("Credentials");
            if (traveller.IsMember) traveller.CardNumber = CardNumberFor(traveller.Id);
            Travellers.Add(traveller);
            return traveller;
        }

        /// <summary>A 16-digit membership card number made from the traveller id, ending in a Luhn check digit.</summary>
        public static string CardNumberFor(int id)
        {
            var body = "620104" + id.ToString("D9", CultureInfo.InvariantCulture);
            int sum = 0;
            for (int i = 0; i < body.Length; i++)
            {
                int digit = body[body.Length - 1 - i] - '0';
                if (i % 2 == 0) { digit *= 2; if (digit > 9) digit -= 9; }
                sum += digit;
            }
            return body + ((10 - sum % 10) % 10);
        }

        // ---- Texts, per language with English as the fallback
        public static JsonNode Text(string language, params string[] path)
        {
            foreach (var lang in new[] { (language ?? "en").Split('-', '_')[0].ToLowerInvariant(), "en" })
            {
                JsonNode node = Texts[lang];
                foreach (var part in path) node = node?[part];
                if (node != null) return node;
            }
            return null;
        }

        // ---- Distance in km between two points (haversine)
        public static double DistanceKm(double lat1, double lon1, double lat2, double lon2)
        {
            const double R = 6371.0;
            double dLat = (lat2 - lat1) * Math.PI / 180, dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * R * Math.Asin(Math.Sqrt(a));
        }

        public static object Error(string id, string description) => new { errorId = id, errorDescription = description };
    }
}
