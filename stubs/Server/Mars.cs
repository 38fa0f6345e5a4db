// Stand-in for Mars v1 (ApiResources.MarsApiBaseUrl, ".../api"): travellers, devices with their push tokens, trips, documents and passes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class Mars
    {
        static object TravellerModel(Traveller t) => new
        {
            travellerProfileId = t.Id,
            emailAddress = t.Email,
            firstName = Store.Str(t.Profile, "FirstName"),
            lastName = Store.Str(t.Profile, "LastName"),
            dateOfBirth = Store.Str(t.Profile, "DateOfBirth"),
            gender = Store.Str(t.Profile, "Gender"),
            personalTitle = Store.Str(t.Profile, "PersonalTitle"),
            passport = new { number = t.PassportNumber, country = t.PassportCountry, expiryDate = Store.Str(t.Passport, "expiryDate") },
            shopTaxFreeCardNumber = t.CardNumber,
            preferredLanguage = Store.Str(Store.Get(t.Profile, "PreferredLanguage"), "Code"),
            preferredRefundTarget = Store.Str(t.Profile, "PreferredRefundTarget"),
            profileType = t.IsMember ? "Member" : "Guest",
            createdAt = t.CreatedAt
        };

        static JsonObject GuestProfile(JsonObject create) => new JsonObject
        {
            ["FirstName"] = Store.Str(create, "firstName"),
            ["LastName"] = Store.Str(create, "lastName"),
            ["RegistrationSourceCode"] = Store.Str(create, "registrationSourceCode"),
            ["Passport"] = Store.Get(create, "passport")?.DeepClone()
        };

        /// <summary>The documents a device sees: those it registered, its trips', and those bought on its traveller's passport.</summary>
        static IEnumerable<JsonNode> DeviceForms(Device device)
        {
            var traveller = device.TravellerId is int id ? Store.TravellerById(id) : null;
            return Store.Forms.Where(f => device.DocIds.Contains(Store.Str(f, "docId"))
                || (traveller != null && Store.SamePassport(traveller.PassportNumber, traveller.PassportCountry,
                        Store.Str(Store.Get(f, "passport"), "number"), Store.Str(Store.Get(f, "passport"), "country"))));
        }

        static IResult NoDevice(string id) => Results.NotFound(Store.Error("DeviceNotFound", $"Device {id} is not registered."));

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapPost("/api/traveller", (JsonObject body) =>
            {
                var number = Store.Str(Store.Get(body, "passport"), "number");
                if (string.IsNullOrWhiteSpace(number) || string.IsNullOrWhiteSpace(Store.Str(body, "lastName")))
                    return Results.BadRequest(Store.Error("FieldValueMissing", "passport.number and lastName are required."));
                lock (Store.Gate)
                {
                    if (Store.TravellerByPassport(number, Store.Str(Store.Get(body, "passport"), "country")) != null)
                        return Results.Conflict(Store.Error("NotUnique", "A traveller with this passport exists."));
                    var t = Store.AddTraveller(GuestProfile(body), null);
                    return Results.Json(TravellerModel(t), statusCode: 201);
                }
            });

            app.MapGet("/api/traveller", (string passportNumber, string countryOfIssue = null) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerByPassport(passportNumber, countryOfIssue);
                    return t == null ? Results.NotFound(Store.Error("TravellerNotFound", "No traveller with this passport.")) : Results.Ok(TravellerModel(t));
                }
            });

            app.MapPut("/api/device/{id}", (string id, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var created = !Store.Devices.TryGetValue(id, out var device);
                    if (created) Store.Devices[id] = device = new Device { Id = id };
                    // A registration without a push token keeps the token the device already had.
                    var installation = body.DeepClone().AsObject();
                    if (string.IsNullOrEmpty(Store.Str(installation, "pushToken")) && device.Installation != null)
                        Store.Set(installation, "pushToken", Store.Get(device.Installation, "pushToken")?.DeepClone());
                    device.Installation = installation;
                    var result = new { deviceId = id, installation, travellerProfileId = device.TravellerId };
                    return created ? Results.Json(result, statusCode: 201) : Results.Ok(result);
                }
            });

            app.MapDelete("/api/device/{id}", (string id) =>
            {
                lock (Store.Gate)
                    return Store.Devices.Remove(id) ? Results.NoContent() : NoDevice(id);
            });

            app.MapPut("/api/device/{id}/trip/{tripRef}", (string id, string tripRef) =>
            {
                lock (Store.Gate)
                {
                    if (!Store.Devices.TryGetValue(id, out var device)) return NoDevice(id);
                    // The reference is a trip id or the id of any document of the trip.
                    var tripId = Store.Str(Store.Form(tripRef), "tripId") ?? tripRef;
                    var docs = Store.Forms.Where(f => Store.Str(f, "tripId") == tripId).Select(f => Store.Str(f, "docId")).ToList();
                    if (docs.Count == 0) return Results.NotFound(Store.Error("TripNotFound", $"No trip {tripRef}."));
                    device.DocIds.UnionWith(docs);
                    return Results.Ok(new { tripId, docIds = docs });
                }
            });

            app.MapPut("/api/device/{id}/traveller", (string id, JsonObject body) =>
            {
                var passport = Store.Get(body, "passport");
                if (string.IsNullOrWhiteSpace(Store.Str(passport, "number")))
                    return Results.BadRequest(Store.Error("FieldValueMissing", "passport.number is required."));
                lock (Store.Gate)
                {
                    if (!Store.Devices.TryGetValue(id, out var device)) return NoDevice(id);
                    var t = Store.TravellerByPassport(Store.Str(passport, "number"), Store.Str(passport, "country"));
                    // A passport that belongs to a member may only be linked by signing in.
                    if (t != null && t.IsMember) return Results.Conflict(Store.Error("TravellerIsMember", "This passport belongs to a registered traveller."));
                    t ??= Store.AddTraveller(GuestProfile(body), null);
                    device.TravellerId = t.Id;
                    return Results.Ok(TravellerModel(t));
                }
            });

            app.MapPut("/api/device/{id}/traveller/{tpid:int}", (string id, int tpid) =>
            {
                lock (Store.Gate)
                {
                    if (!Store.Devices.TryGetValue(id, out var device)) return NoDevice(id);
                    var t = Store.TravellerById(tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    device.TravellerId = t.Id;
                    return Results.Ok(TravellerModel(t));
                }
            });

            app.MapGet("/api/device/{id}/transaction/{docId}", (string id, string docId, HttpRequest request, string purchaseAmount = null, string language = null) =>
            {
                lock (Store.Gate)
                {
                    if (!Store.Devices.TryGetValue(id, out var device)) return Results.BadRequest(Store.Error("DeviceNotFound", $"Device {id} is not registered."));
                    var (form, error) = Refunds.Check(docId, purchaseAmount);
                    if (error != null) return error;
                    device.DocIds.Add(Store.Str(form, "docId"));
                    // The tracked form is linked to the traveller the device belongs to as well (Mars v2 lists the member's forms).
                    if (device.TravellerId is int tpid) Store.TravellerById(tpid)?.DocIds.Add(Store.Str(form, "docId"));
                    return Results.Ok(Refunds.Document(form, language, request));
                }
            });

            app.MapGet("/api/device/{id}/traveller/transaction", (string id, HttpRequest request, string language = null, bool isGuest = true) =>
            {
                lock (Store.Gate)
                {
                    if (!Store.Devices.TryGetValue(id, out var device)) return NoDevice(id);
                    var traveller = device.TravellerId is int tpid ? Store.TravellerById(tpid) : null;
                    // A member's documents are shown only to a signed-in member, not in guest mode.
                    if (traveller != null && traveller.IsMember && isGuest)
                        return Results.Ok(Store.Forms.Where(f => device.DocIds.Contains(Store.Str(f, "docId"))).Select(f => Refunds.Document(f, language, request)).ToList());
                    return Results.Ok(DeviceForms(device).Select(f => Refunds.Document(f, language, request)).ToList());
                }
            });

            // Mars v2 serves the same passes under its own root.
            foreach (var root in new[] { "/api", "/api/v2" })
                app.MapGet(root + "/passbook/{passType}/{docId}", (string passType, string docId, string purchaseAmount = null, string language = "en") =>
                    FormPass(passType, docId, purchaseAmount, language));
        }

        /// <summary>The pass of a tax-free form, once its id and purchase amount match.</summary>
        static IResult FormPass(string passType, string docId, string purchaseAmount, string language)
        {
            lock (Store.Gate)
            {
                var (form, error) = Refunds.Check(docId, purchaseAmount);
                if (error != null) return error;
                var merchant = Store.Merchant(Store.Str(form, "merchantId"));
                var serial = string.Join("-", docId, Store.Inv(Store.Dec(form, "amount")), language ?? "en");
                return Passbook.Pass(passType, serial, "Tax-free form " + docId, docId, "generic", new
                {
                    primaryFields = new[] { new { key = "refund", label = "Refund", value = $"{Store.Inv(Refunds.RefundOf(form))} {Refunds.Currency(form)}" } },
                    secondaryFields = new[] { new { key = "shop", label = "Shop", value = Store.Str(merchant, "storeName") } },
                    auxiliaryFields = new[] { new { key = "status", label = "Status", value = Store.Str(form, "status") } }
                });
            }
        }
    }
}
