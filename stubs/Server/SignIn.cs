// Stand-in for the sign-in service (Azure AD B2C) the newer app generation signs travellers in with: a password grant
// against the member API's account store that hands out access tokens (Mars v2 takes them as bearer tokens), and the
// sign-up that opens an account in that store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class SignIn
    {
        public const string TokenPath = "/b2c/oauth2/v2.0/token";
        public const string SignUpPath = "/b2c/signup";
        const int ExpiresInSeconds = 3600;

        class Session { public int TravellerId; public DateTimeOffset Expires; }

        static readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();

        /// <summary>The member whose unexpired access token the request carries, or null. Callers hold Store.Gate.</summary>
        public static Traveller Member(HttpRequest request)
        {
            var header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
            if (!Sessions.TryGetValue(header.Substring(7).Trim(), out var session) || session.Expires <= DateTimeOffset.UtcNow) return null;
            var traveller = Store.TravellerById(session.TravellerId);
            return traveller != null && traveller.IsMember ? traveller : null;
        }

        /// <summary>Ends every session of a traveller (its account was closed). Callers hold Store.Gate.</summary>
        public static void EndSessions(int travellerId)
        {
            foreach (var pair in new List<KeyValuePair<string, Session>>(Sessions))
                if (pair.Value.TravellerId == travellerId) Sessions.Remove(pair.Key);
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            // The sign-up page's form (email, password) opens an account that signs in at once; its traveller profile is
            // given to Mars v2 afterwards (POST /api/v2/traveller). Refusals get 400 with the reasons.
            app.MapPost(SignUpPath, async (HttpRequest request) =>
            {
                if (!request.HasFormContentType) return Results.BadRequest(new { error = "invalid_request", error_description = "A form body is expected." });
                var form = await request.ReadFormAsync();
                lock (Store.Gate)
                {
                    var errors = MarsV2.CredentialErrors(form["email"], form["password"]);
                    if (errors.Length > 0) return Results.BadRequest(new { error = "invalid_request", error_description = string.Join(", ", errors.Select(e => e.Item2)) });
                    var traveller = Store.AddTraveller(new JsonObject { ["EmailAddress"] = form["email"].ToString().Trim() }, form["password"]);
                    traveller.AzureId = Guid.NewGuid().ToString();
                    traveller.AwaitsProfile = true;
                    return Results.Json(new { oid = traveller.AzureId }, statusCode: 201);
                }
            });

            // grant_type=password&username=...&password=... (form); refused credentials get 400 invalid_grant, as OAuth has it.
            app.MapPost(TokenPath, async (HttpRequest request) =>
            {
                if (!request.HasFormContentType) return Results.BadRequest(new { error = "invalid_request", error_description = "A form body is expected." });
                var form = await request.ReadFormAsync();
                if (form["grant_type"] != "password") return Results.BadRequest(new { error = "unsupported_grant_type", error_description = "Only the password grant is served." });
                lock (Store.Gate)
                {
                    var traveller = Store.TravellerByEmail(form["username"]);
                    if (traveller == null || traveller.Password == null || traveller.Password != form["password"])
                        return Results.BadRequest(new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
                    traveller.AzureId ??= Guid.NewGuid().ToString();
                    var token = Convert.ToHexString(Guid.NewGuid().ToByteArray()).ToLowerInvariant() + Convert.ToHexString(Guid.NewGuid().ToByteArray()).ToLowerInvariant();
                    Sessions[token] = new Session { TravellerId = traveller.Id, Expires = DateTimeOffset.UtcNow.AddSeconds(ExpiresInSeconds) };
                    return Results.Ok(new { access_token = token, token_type = "Bearer", expires_in = ExpiresInSeconds, oid = traveller.AzureId });
                }
            });
        }
    }
}
