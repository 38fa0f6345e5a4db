// Stand-in for the Mercury member API (ApiResources.MercuryApiBaseUrl, ".../api"): members, sign-in, passwords, the membership pass.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class MemberApi
    {
        internal const string PasswordRuleMessage = "NewPassword does not match the password requirements.Please enter a password that contains a mixture of letters and numbers between 8-20 characters long, including one uppercase letter.";

        internal static bool PasswordFollowsRule(string password) =>
            password != null && password.Length >= 8 && password.Length <= 20
            && password.Any(char.IsDigit) && password.Any(char.IsUpper) && password.All(char.IsLetterOrDigit);

        /// <summary>Errors the clients read: a JSON array of "source code [field]" strings.</summary>
        static IResult Errors(int status, params string[] errors) => Results.Json(errors, statusCode: status);

        /// <summary>
        /// The member as the member API's model reads it: the stored profile, with the address, passport and birth date in
        /// that model's form whichever API wrote them last (Mars v2 keeps e.g. the country of residence as a bare code).
        /// </summary>
        static JsonObject MemberJson(Traveller t)
        {
            var json = t.Profile.DeepClone().AsObject();
            if (Store.Get(t.Profile, "ResidentialAddress") is JsonObject address)
            {
                var country = Store.Str(address, "country") ?? Store.Str(Store.Get(address, "Country"), "Iso3AlphaCode");
                Store.Set(json, "ResidentialAddress", new JsonObject
                {
                    ["addressLine1"] = Store.Str(address, "addressLine1"),
                    ["addressLine2"] = Store.Str(address, "addressLine2"),
                    ["postCode"] = Store.Str(address, "postCode"),
                    ["Town"] = Store.Str(address, "townCity") ?? Store.Str(address, "Town"),
                    ["Region"] = Store.Str(address, "stateCounty") ?? Store.Str(address, "Region"),
                    ["Country"] = CountryJson(country, "Iso3AlphaCode")
                });
            }
            if (t.Passport is JsonObject passport)
                Store.Set(json, "Passport", new JsonObject
                {
                    ["number"] = t.PassportNumber,
                    ["expiryDate"] = MarsV2.FormatDate(Store.Str(passport, "expiryDate"), "dd/MM/yyyy HH:mm:ss"),
                    ["CountryOfIssue"] = CountryJson(t.PassportCountry, "Code")
                });
            Store.Set(json, "DateOfBirth", MarsV2.FormatDate(Store.Str(t.Profile, "DateOfBirth"), "dd/MM/yyyy"));
            Store.Set(json, "Id", t.Id);
            Store.Set(json, "LoyaltyCards", new JsonArray(new JsonObject { ["Number"] = t.CardNumber }));
            Store.Set(json, "Status", "Active");
            Store.Set(json, "profileType", "Member");
            return json;
        }

        /// <summary>A country as the member API's model reads it: its code under the given name, and its name; null for none.</summary>
        static JsonObject CountryJson(string code, string codeName) =>
            code == null ? null : new JsonObject { [codeName] = code, ["Name"] = Store.Str(Store.Country(code), "name") };

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapGet("/api/CyroNia/Member/Authorise", (string username, string password) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerByEmail(username);
                    if (t == null || t.Password != password) return Errors(401, "Authorise InvalidCredentials");
                    return Results.Ok(new { Id = t.Id, EmailAddress = t.Email });
                }
            });

            app.MapGet("/api/Cyronia/Member", (string emailAddress) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerByEmail(emailAddress);
                    return t == null ? Results.NotFound() : Results.Json(MemberJson(t));
                }
            });

            app.MapPost("/api/Cyronia/Member", (string regSourceCode, JsonObject body) =>
            {
                var email = Store.Str(body, "EmailAddress");
                var password = Store.Str(Store.Get(body, "Credentials"), "Password") ?? Store.Str(body, "Password");
                if (string.IsNullOrWhiteSpace(regSourceCode)) return Errors(400, "Member FieldValueMissing RegSourceCode");
                if (string.IsNullOrWhiteSpace(email)) return Errors(400, "Member FieldValueMissing EmailAddress");
                if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return Errors(400, "Member InvalidFormat EmailAddress");
                if (string.IsNullOrEmpty(password)) return Errors(400, "Member FieldValueMissing Password");
                if (!PasswordFollowsRule(password)) return Errors(400, "Member InvalidFormat Password");
                lock (Store.Gate)
                {
                    if (Store.TravellerByEmail(email) != null) return Errors(400, "Member NotUnique EmailAddress");
                    var profile = Store.WithoutNulls(body.DeepClone().AsObject());
                    profile.Remove("Credentials");
                    Store.Set(profile, "RegistrationSourceCode", regSourceCode);
                    var probe = new Traveller { Profile = profile };
                    var existing = Store.TravellerByPassport(probe.PassportNumber, probe.PassportCountry);
                    if (existing != null && existing.IsMember) return Errors(400, "Member NotUnique Passport");
                    Traveller created;
                    if (existing != null)
                    {
                        // A guest known by passport becomes a member and keeps the id its documents are linked to.
                        foreach (var pair in profile) Store.Set(existing.Profile, pair.Key, pair.Value?.DeepClone());
                        existing.Password = password;
                        existing.CardNumber = Store.CardNumberFor(existing.Id);
                        created = existing;
                    }
                    else created = Store.AddTraveller(profile, password);
                    return Results.Json(MemberJson(created), statusCode: 201);
                }
            });

            app.MapPut("/api/Cyronia/Member", (int membershipNumber, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById(membershipNumber);
                    if (t == null || !t.IsMember) return Results.NotFound();
                    var email = Store.Str(body, "EmailAddress");
                    if (!string.IsNullOrEmpty(email) && Store.TravellerByEmail(email) is Traveller other && other != t)
                        return Errors(400, "Member NotUnique EmailAddress");
                    foreach (var pair in Store.WithoutNulls(body.DeepClone().AsObject()))
                    {
                        if (new[] { "Id", "Credentials", "TravellerProfileId", "LoyaltyCards", "Status", "Authorised" }.Contains(pair.Key, StringComparer.OrdinalIgnoreCase)) continue;
                        Store.Set(t.Profile, pair.Key, pair.Value?.DeepClone());
                    }
                    return Results.Json(MemberJson(t));
                }
            });

            app.MapGet("/api/Cyronia/Password/RecoverUrl", (string emailAddress, HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerByEmail(emailAddress);
                    // The field is named as the recovery form names its e-mail field, the one the app shows this error on.
                    if (t == null) return Errors(400, "Recover UnknownFieldValue passwordrecovery_screen_email_address_label");
                    // The link the e-mail would carry, valid for this one request.
                    return Results.Ok(new { url = $"{request.Scheme}://{request.Host}/password/reset?token={Guid.NewGuid():N}" });
                }
            });

            app.MapPut("/api/Cyronia/Member/{id:int}/Password", (int id, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById(id);
                    if (t == null || !t.IsMember) return Results.NotFound();
                    var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    if (Store.Str(body, "oldPassword") != t.Password)
                        return Results.Json(new { timestamp = now, status = 401, error = "Unauthorized", message = "Provided passwords are incorrect." }, statusCode: 401);
                    var newPassword = Store.Str(body, "newPassword");
                    if (!PasswordFollowsRule(newPassword))
                        return Results.Json(new { timestamp = now, status = 400, error = "Bad Request", message = PasswordRuleMessage }, statusCode: 400);
                    t.Password = newPassword;
                    return Results.Json(new { timestamp = now, status = 200, error = (string)null, message = "Password changed." });
                }
            });

            app.MapGet("/api/Cyronia/passbook/{cardNo}", (string cardNo) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.Travellers.FirstOrDefault(x => x.CardNumber == cardNo);
                    if (t == null) return Results.NotFound();
                    var name = $"{Store.Str(t.Profile, "FirstName")} {Store.Str(t.Profile, "LastName")}".Trim();
                    return Passbook.Pass("pass.com.cyronia.ios.CyroNia.membership", cardNo, "Membership card", cardNo, "storeCard", new
                    {
                        primaryFields = new[] { new { key = "member", label = "Member", value = name } },
                        secondaryFields = new[] { new { key = "card", label = "Card number", value = cardNo } },
                        auxiliaryFields = new[] { new { key = "since", label = "Member since", value = t.CreatedAt.ToString("yyyy-MM-dd") } }
                    });
                }
            });
        }
    }
}
