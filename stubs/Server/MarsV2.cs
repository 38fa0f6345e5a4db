// Stand-in for Mars v2 (ApiResources.MarsApiBaseUrl + "/v2"): the signed-in member's profile, transactions, verifications and
// refund targets (the member is the one the sign-in service's bearer token names), devices, customs validation at the airport
// (CAS/CCH) and Alipay. The API key comes as the "apikey" query parameter.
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
    public static class MarsV2
    {
        const string Root = "/api/v2";
        const string MrzScanDataMatch = "MRZScanDataMatch";

        class Target { public string Ncid, Type, DisplayValue, Scheme, LoginId, UserId, UserName, Number; public int ExpiryYear, ExpiryMonth; }

        /// <summary>The key pair card numbers are encrypted with (RSA, PKCS#1 v1.5); the public half is handed out.</summary>
        static readonly RSA CardKey = RSA.Create(2048);
        static readonly Dictionary<string, Target> Targets = new Dictionary<string, Target>();
        /// <summary>The refund target assigned to each tax-free form, by document id.</summary>
        static readonly Dictionary<string, string> FormTargets = new Dictionary<string, string>();
        static readonly List<JsonObject> Logs = new List<JsonObject>();
        static int _lastVerificationId = 700;
        static int _lastTargetId = 0;

        // ---- Answers

        static IResult Unauthorized() => Results.Json(Store.Error("Unauthorized", "Sign in first."), statusCode: 401);

        /// <summary>A validation problem: errors by numeric id, each with its messages, as the app's profile validator reads it.</summary>
        static IResult Invalid(params (int id, string message)[] errors) => Results.Json(new
        {
            title = "One or more validation errors occurred.",
            status = 400,
            errors = errors.GroupBy(e => e.id).ToDictionary(g => g.Key.ToString(CultureInfo.InvariantCulture), g => g.Select(e => e.message).ToArray())
        }, statusCode: 400);

        internal static string FormatDate(string value, string format)
        {
            var formats = new[] { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "yyMMdd", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "o" };
            return DateTime.TryParseExact(value, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d)
                || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                ? d.ToString(format, CultureInfo.InvariantCulture) : value;
        }

        static JsonObject Verification(string name, bool status, params (string code, string description)[] reasons) => new JsonObject
        {
            ["Id"] = ++_lastVerificationId,
            ["VerificationName"] = name,
            ["Status"] = status,
            ["Reasons"] = new JsonArray(reasons.Select(r => (JsonNode)new JsonObject { ["Code"] = r.code, ["Description"] = r.description }).ToArray())
        };

        /// <summary>The traveller as the app's traveller model reads it, built from the stored profile.</summary>
        public static JsonObject TravellerJson(Traveller t)
        {
            var p = t.Profile;
            var address = Store.Get(p, "ResidentialAddress");
            var mobile = Store.Get(p, "Mobile");
            var passport = t.Passport;
            var language = Store.Get(p, "PreferredLanguage");
            var documentChecks = t.Verifications.Where(v => Store.Str(v, "VerificationName") == MrzScanDataMatch).Select(v => v["Id"].DeepClone()).ToArray();
            return new JsonObject
            {
                ["AzureId"] = t.AzureId,
                ["TravellerProfileId"] = t.Id,
                ["EmailAddress"] = t.Email,
                ["FirstName"] = Store.Str(p, "FirstName"),
                ["LastName"] = Store.Str(p, "LastName"),
                ["PersonalTitle"] = Store.Str(p, "PersonalTitle"),
                ["Gender"] = Store.Str(p, "Gender"),
                ["DateOfBirth"] = FormatDate(Store.Str(p, "DateOfBirth"), "yyMMdd"),
                ["PreferredLanguage"] = new JsonObject { ["Code"] = language is JsonObject ? Store.Str(language, "Code") : Store.Str(p, "PreferredLanguage") },
                ["ResidentialAddress"] = address == null ? null : new JsonObject
                {
                    ["addressLine1"] = Store.Str(address, "addressLine1"),
                    ["addressLine2"] = Store.Str(address, "addressLine2"),
                    ["postCode"] = Store.Str(address, "postCode"),
                    ["townCity"] = Store.Str(address, "townCity") ?? Store.Str(address, "Town"),
                    ["stateCounty"] = Store.Str(address, "stateCounty"),
                    ["country"] = Store.Str(address, "country") ?? Store.Str(Store.Get(address, "Country"), "Iso3AlphaCode"),
                    ["proofOfResidenceMultimediaId"] = Store.Get(address, "proofOfResidenceMultimediaId")?.DeepClone(),
                    ["proofOfResidenceImageType"] = Store.Str(address, "proofOfResidenceImageType")
                },
                ["Mobile"] = mobile == null ? null : mobile is JsonObject
                    ? new JsonObject { ["dialingCode"] = Store.Get(mobile, "DialingCode")?.DeepClone(), ["number"] = Store.Str(mobile, "Number") }
                    : new JsonObject { ["number"] = Store.Str(p, "Mobile") },
                ["LoyaltyCards"] = t.CardNumber == null ? null : new JsonArray(new JsonObject { ["Number"] = t.CardNumber }),
                ["PreferredRefundTarget"] = Store.Str(p, "PreferredRefundTarget"),
                ["Images"] = Store.Get(p, "Images")?.DeepClone(),
                ["Ncid"] = Store.Str(p, "Ncid"),
                ["NcidCaptureLegitimate"] = Store.Bool(p, "NcidCaptureLegitimate"),
                ["Document"] = passport == null ? null : new JsonObject
                {
                    ["type"] = Store.Str(passport, "type") ?? "PASSPORT",
                    ["country"] = t.PassportCountry,
                    ["number"] = t.PassportNumber,
                    ["expiryDate"] = FormatDate(Store.Str(passport, "expiryDate"), "dd/MM/yyyy"),
                    ["nationality"] = Store.Str(passport, "nationality") ?? t.PassportCountry,
                    ["verificationIds"] = new JsonArray(documentChecks),
                    ["images"] = Store.Get(passport, "images")?.DeepClone()
                },
                ["VerificationIds"] = new JsonArray(t.Verifications.Select(v => v["Id"].DeepClone()).ToArray()),
                ["Verifications"] = new JsonArray(t.Verifications.Select(v => v.DeepClone()).ToArray()),
                ["AutoCaptureDocument"] = Store.Bool(p, "AutoCaptureDocument"),
                ["gbMarketingOptIn"] = Store.Get(p, "GbMarketingOptIn")?.DeepClone(),
                ["ElectronicCommunication"] = Store.Get(p, "ElectronicCommunication")?.DeepClone(),
                ["metadata"] = Store.Get(p, "metadata")?.DeepClone()
            };
        }

        /// <summary>A tax-free form as the app's transaction model reads it: the refund document and what v2 adds to it.</summary>
        static Dictionary<string, object> Transaction(JsonNode form, string language, HttpRequest request)
        {
            var document = Refunds.Document(form, language, request);
            var status = Store.Str(form, "status");
            var docId = Store.Str(form, "docId");
            var open = status != "COMPLETED" && status != "VOIDED" && status != "EXPIRED" && status != "REJECTED_BY_CUSTOMS";
            document["purchaseDate"] = Store.Str(form, "date");
            document["createdDateTimeStamp"] = Store.Str(form, "date");
            document["latePrintingEligibility"] = open;
            document["addToAppleWalletEligibility"] = open;
            document["travelDocumentNumber"] = Store.Str(Store.Get(form, "passport"), "number");
            document["permittedPaymentTargets"] = new[] { "PaymentCard", "Alipay", "WeChat" };
            // A refund can go to a target once customs stamped the form, while none is assigned yet.
            document["isAvailableToRefund"] = open && status != "STAMP_NEEDED" && Refunds.RefundOf(form) > 0 && !FormTargets.ContainsKey(docId);
            return document;
        }

        static IEnumerable<JsonNode> FormsOf(Traveller t) => Store.Forms.Where(f => t.DocIds.Contains(Store.Str(f, "docId"))
            || Store.SamePassport(t.PassportNumber, t.PassportCountry, Store.Str(Store.Get(f, "passport"), "number"), Store.Str(Store.Get(f, "passport"), "country")));

        static object TargetJson(Target target, Traveller holder) => new
        {
            Type = target.Type,
            Ncid = target.Ncid,
            DisplayValue = target.DisplayValue,
            PaymentTargetCode = target.Type.ToUpperInvariant(),
            Content = target.Type == "PaymentCard"
                ? new Dictionary<string, object> { ["number"] = target.DisplayValue, ["scheme"] = target.Scheme, ["expiryMonth"] = target.ExpiryMonth, ["expiryYear"] = target.ExpiryYear }
                : new Dictionary<string, object> { ["userLoginId"] = target.LoginId, ["userId"] = target.UserId, ["userName"] = target.UserName, ["wechat_id"] = target.Type == "WeChat" ? target.LoginId : null },
            SubType = target.Type == "PaymentCard" ? new Dictionary<string, object> { ["cardType"] = "credit", ["scheme"] = target.Scheme } : null,
            Capabilities = new { Creditable = true, Debitable = false, Reversible = true },
            Holder = holder == null ? null : new
            {
                Name = Store.Str(holder.Profile, "LastName"),
                FirstName = Store.Str(holder.Profile, "FirstName"),
                EmailAddress = holder.Email,
                Language = Store.Str(Store.Get(holder.Profile, "PreferredLanguage"), "Code")
            }
        };

        static object PostTargetJson(Target target) => new
        {
            type = target.Type, displayValue = target.DisplayValue, ncid = target.Ncid, scheme = target.Scheme, method = target.Type == "PaymentCard" ? "card" : "wallet",
            loginId = target.LoginId, userId = target.UserId, userName = target.UserName, number = target.Number == null ? null : target.DisplayValue,
            expiryYear = target.ExpiryYear, expiryMonth = target.ExpiryMonth, creditable = true
        };

        /// <summary>The card number, decrypted when it came encrypted with the handed-out key.</summary>
        static string CardNumber(string sent)
        {
            if (string.IsNullOrEmpty(sent)) return null;
            try { return Encoding.UTF8.GetString(CardKey.Decrypt(Convert.FromBase64String(sent), RSAEncryptionPadding.Pkcs1)); }
            catch (FormatException) { return sent; }
            catch (CryptographicException) { return sent; }
        }

        static bool LuhnValid(string number)
        {
            if (number == null || !Regex.IsMatch(number, @"^\d{12,19}$")) return false;
            int sum = 0;
            for (int i = 0; i < number.Length; i++)
            {
                int digit = number[number.Length - 1 - i] - '0';
                if (i % 2 == 1) { digit *= 2; if (digit > 9) digit -= 9; }
                sum += digit;
            }
            return sum % 10 == 0;
        }

        static string Scheme(string number) => number[0] == '4' ? "visa" : number[0] == '5' || number[0] == '2' ? "master" : number.StartsWith("34") || number.StartsWith("37") ? "amex" : "card";

        /// <summary>
        /// A card target, one per card number; null when the number is no card's or the card has expired. The expiry year
        /// comes as the card shows it, in two digits.
        /// </summary>
        static Target CardTarget(string sentNumber, int expiryYear, int expiryMonth)
        {
            var number = CardNumber(sentNumber);
            var now = DateTime.UtcNow;
            var year = now.Year % 100;
            if (!LuhnValid(number) || expiryMonth < 1 || expiryMonth > 12 || expiryYear < year || (expiryYear == year && expiryMonth < now.Month)) return null;
            var existing = Targets.Values.FirstOrDefault(x => x.Type == "PaymentCard" && x.Number == number);
            if (existing != null) { existing.ExpiryYear = expiryYear; existing.ExpiryMonth = expiryMonth; return existing; }
            var target = new Target { Ncid = $"NC{++_lastTargetId:D8}", Type = "PaymentCard", Number = number, Scheme = Scheme(number), ExpiryYear = expiryYear, ExpiryMonth = expiryMonth, DisplayValue = "**** **** **** " + number[^4..] };
            Targets[target.Ncid] = target;
            return target;
        }

        /// <summary>An Alipay account is a mobile number (11 digits) or an e-mail address; its user id follows from it.</summary>
        static bool AlipayLoginValid(string loginId) => loginId != null && (Regex.IsMatch(loginId, @"^1\d{10}$") || Regex.IsMatch(loginId, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"));

        /// <summary>
        /// Alipay assigns each account its own user id; this stub instead derives one from the
        /// login id, "2088" followed by two digits from each of the first six bytes of a SHA-256
        /// hash of the lower-cased login id, so the same login id always yields the same 16-digit
        /// id.
        /// </summary>
        static string AlipayUserId(string loginId) => "2088" + string.Concat(SHA256.HashData(Encoding.UTF8.GetBytes(loginId.ToLowerInvariant())).Take(6).Select(b => (b % 100).ToString("D2")));

        static string Mask(string loginId) => loginId.Contains('@') ? loginId[0] + "***" + loginId[loginId.IndexOf('@')..] : loginId[..3] + "****" + loginId[^4..];

        static Target WalletTarget(string type, string loginId)
        {
            var existing = Targets.Values.FirstOrDefault(x => x.Type == type && string.Equals(x.LoginId, loginId, StringComparison.OrdinalIgnoreCase));
            if (existing != null) return existing;
            var target = new Target { Ncid = $"NC{++_lastTargetId:D8}", Type = type, LoginId = loginId, UserId = AlipayUserId(loginId), UserName = Mask(loginId), DisplayValue = Mask(loginId) };
            Targets[target.Ncid] = target;
            return target;
        }

        /// <summary>A tiny one-page PDF holding the given lines, for the tax-free form and invoice downloads.</summary>
        static byte[] Pdf(params string[] lines)
        {
            var text = new StringBuilder("BT /F1 12 Tf 50 780 Td 16 TL\n");
            foreach (var line in lines) text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                $"<< /Length {Encoding.Latin1.GetByteCount(text.ToString())} >>\nstream\n{text}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append($"{offset:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        // ---- Profile changes

        static void SetIfGiven(JsonObject target, string name, JsonNode value)
        {
            if (value != null) Store.Set(target, name, value.DeepClone());
        }

        static JsonObject Child(JsonObject parent, string name)
        {
            if (Store.Get(parent, name) is JsonObject existing) return existing;
            var created = new JsonObject();
            Store.Set(parent, name, created);
            return created;
        }

        /// <summary>
        /// Applies a change of profile, in either shape the app sends: the traveller update (nested address, document and
        /// metadata) or the member update (flat "Residential…", "Document…" and "Metadata…" fields). Fields sent as null stay.
        /// </summary>
        static void ApplyUpdate(Traveller t, JsonObject body)
        {
            var p = t.Profile;
            foreach (var name in new[] { "FirstName", "LastName", "PersonalTitle", "Gender", "DateOfBirth", "EmailAddress", "PreferredRefundTarget",
                         "Ncid", "NcidCaptureLegitimate", "AutoCaptureDocument", "GbMarketingOptIn", "PartnersMarketingOptIn", "Images" })
                SetIfGiven(p, name, Store.Get(body, name));
            if (Store.Str(body, "PreferredLanguage") is string language) Store.Set(p, "PreferredLanguage", new JsonObject { ["Code"] = language });
            if (Store.Str(body, "Mobile") is string number)
            {
                if (Store.Get(p, "Mobile") is JsonObject mobile) Store.Set(mobile, "Number", number);
                else Store.Set(p, "Mobile", new JsonObject { ["Number"] = number });
            }

            var address = Store.Get(body, "ResidentialAddress") as JsonObject;
            var flatAddress = new (string from, string to)[] { ("ResidentialAddressLine1", "addressLine1"), ("ResidentialPostCode", "postCode"), ("ResidentialTownCity", "townCity"),
                ("ResidentialStateCounty", "stateCounty"), ("ResidentialCountry", "country"), ("ResidentialProofOfResidenceMultimediaId", "proofOfResidenceMultimediaId"),
                ("ResidentialProofOfResidenceImageType", "proofOfResidenceImageType") };
            if (address != null || flatAddress.Any(f => Store.Get(body, f.from) != null))
            {
                var stored = Child(p, "ResidentialAddress");
                foreach (var name in new[] { "addressLine1", "addressLine2", "postCode", "townCity", "stateCounty", "country", "proofOfResidenceMultimediaId", "proofOfResidenceImageType" })
                    SetIfGiven(stored, name, Store.Get(address, name));
                foreach (var (from, to) in flatAddress) SetIfGiven(stored, to, Store.Get(body, from));
                if (Store.Str(stored, "townCity") != null) stored.Remove("Town");
            }

            var document = Store.Get(body, "Document") as JsonObject;
            var flatDocument = new (string from, string to)[] { ("DocumentNumber", "number"), ("DocumentType", "type"), ("DocumentCountry", "country"),
                ("DocumentExpiryDate", "expiryDate"), ("DocumentNationality", "nationality"), ("DocumentImages", "images") };
            if (document != null || flatDocument.Any(f => Store.Get(body, f.from) != null))
            {
                var stored = t.Passport as JsonObject ?? Child(p, "Passport");
                foreach (var name in new[] { "number", "type", "country", "expiryDate", "nationality", "images" })
                    SetIfGiven(stored, name, Store.Get(document, name));
                foreach (var (from, to) in flatDocument) SetIfGiven(stored, to, Store.Get(body, from));
            }

            if (Store.Get(body, "metadata") is JsonObject metadata) Store.Set(p, "metadata", metadata.DeepClone());
            foreach (var (from, to) in new[] { ("MetadataDepartureCountry", "DepartureCountry"), ("MetadataDepartureDate", "DepartureDate") })
                if (Store.Get(body, from) != null) SetIfGiven(Child(p, "metadata"), to, Store.Get(body, from));
        }

        /// <summary>Checks an e-mail address and password for a new account: the errors, or none.</summary>
        internal static (int, string)[] CredentialErrors(string email, string password)
        {
            var errors = new List<(int, string)>();
            if (string.IsNullOrWhiteSpace(email)) errors.Add((1001, "EmailAddress FieldValueMissing"));
            else if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) errors.Add((1002, "EmailAddress InvalidFormat"));
            else if (Store.TravellerByEmail(email) != null) errors.Add((1003, "EmailAddress NotUnique"));
            if (!MemberApi.PasswordFollowsRule(password)) errors.Add((1004, "Password InvalidFormat"));
            return errors.ToArray();
        }

        // ---- Customs validation at the airport

        static object CasTransaction(JsonNode form)
        {
            var merchant = Store.Merchant(Store.Str(form, "merchantId"));
            var country = Store.FormCountry(form);
            var docId = Store.Str(form, "docId");
            var amount = (double)Store.Dec(form, "amount");
            var vat = Store.Num(country, "vat");
            return new
            {
                TransactionId = docId,
                DocIdentifierNumericCode = docId,
                IssuingDateLocal = Store.Str(form, "date"),
                ShopId = int.Parse(Regex.Replace(Store.Str(merchant, "id") ?? "0", @"\D", "").TrimStart('0') is { Length: > 0 } digits ? digits : "0", CultureInfo.InvariantCulture),
                ShopName1 = Store.Str(merchant, "storeName"),
                ShopCountryIsoNumber = (int)Store.Num(country, "numCode"),
                ShopZipCode = Store.Str(merchant, "postCode"),
                ShopCity = Store.Str(merchant, "city"),
                ShopStreetAddress1 = Store.Str(merchant, "street"),
                CurrencyIsoCode = Store.Str(country, "currency"),
                GrossAmount = amount,
                ShopInvoiceNumber = docId,
                // One receipt with one item: the purchase as the form holds it.
                PurchaseItems = new[] { new { PurchaseItemId = 1, GrossAmount = amount, ExportGrossAmount = amount, VatRate = vat, ReceiptNumber = docId, ReceiptDateLocal = Store.Str(form, "date") } },
                RefundCurrencyIsoCode = Store.Str(country, "currency"),
                RefundAmount = (double)Refunds.RefundOf(form),
                CraName = "LantaVo",
                IsEarlyRefund = false
            };
        }

        /// <summary>The forms on a passport that wait for a customs stamp, and the rules they break: too small a purchase, or a traveller living in the shop's country.</summary>
        static IResult CasTransactions(JsonObject body)
        {
            var number = Store.Str(body, "PassportNumber");
            var country = Store.Str(body, "CountryCode");
            if (string.IsNullOrWhiteSpace(number)) return Invalid((2001, "PassportNumber FieldValueMissing"));
            lock (Store.Gate)
            {
                var forms = Store.Forms.Where(f => Store.Str(f, "status") == "STAMP_NEEDED"
                    && Store.SamePassport(Store.Str(Store.Get(f, "passport"), "number"), Store.Str(Store.Get(f, "passport"), "country"), number, country)).ToList();
                var traveller = Store.TravellerByPassport(number, country);
                var reasons = new List<object>();
                foreach (var form in forms.Where(f => Refunds.RefundOf(f) == 0))
                    reasons.Add(new { RejectionMessage = "The purchase is under the country's minimum.", IsLegal = true, RuleType = "MinimumPurchaseRule", Coordinates = new[] { $"/transactions/{Store.Str(form, "docId")}" } });
                var residence = Store.Str(Store.Get(Store.Get(traveller?.Profile, "ResidentialAddress"), "Country"), "Iso3AlphaCode") ?? Store.Str(Store.Get(traveller?.Profile, "ResidentialAddress"), "country");
                if (residence != null && forms.Any(f => Store.FormCountry(f) == Store.Country(residence)))
                    reasons.Add(new { RejectionMessage = "The traveller lives in the country of purchase.", IsLegal = true, RuleType = "IcaPrTouristCheckRule", Coordinates = Array.Empty<string>() });
                return Results.Ok(new
                {
                    Transactions = forms.Select(CasTransaction).ToList(),
                    ConsolidatedTraveler = new
                    {
                        FirstName = Store.Str(body, "FirstName"), LastName = Store.Str(body, "LastName"), DateOfBirth = Store.Str(body, "DateOfBirth"),
                        PassportNumber = number, TravellerIcaoCountryCode = country, PassportExpirationDate = Store.Str(body, "PassportExpirationDate")
                    },
                    ValidationResponse = new { IsValid = reasons.Count == 0, IsLegal = true, RuleHitReasons = reasons }
                });
            }
        }

        /// <summary>Stamps the approved forms (they go on to the refund), and pays to the refund method given.</summary>
        static IResult Stamp(JsonObject body)
        {
            var stamps = Store.Get(body, "StampTransactions") as JsonArray;
            if (stamps == null || stamps.Count == 0) return Invalid((2002, "StampTransactions FieldValueMissing"));
            var method = (int)Store.Num(Store.Get(body, "RefundInfo"), "RefundMethod");
            lock (Store.Gate)
            {
                var results = new List<object>();
                decimal total = 0;
                string currency = null;
                foreach (var stamp in stamps)
                {
                    var form = Store.Form(Store.Str(stamp, "TransactionId"));
                    var approve = (int)Store.Num(stamp, "ActionType") == 2;
                    var success = form != null && approve && Store.Str(form, "status") == "STAMP_NEEDED" && Refunds.RefundOf(form) > 0;
                    if (success)
                    {
                        Store.Set(form.AsObject(), "status", "REFUND_PENDING");
                        total += Refunds.RefundOf(form);
                        currency = Refunds.Currency(form);
                    }
                    results.Add(new { TransactionId = Store.Str(stamp, "TransactionId"), Success = success, TransactionStatus = Store.Str(form, "status"), LastUpdatedAt = DateTime.UtcNow });
                }
                var paid = total > 0 && method is 1 or 2 or 3;
                return Results.Ok(new
                {
                    StampResults = results,
                    PaymentResponse = new { ResponseCode = paid ? 0 : 1, ResponseDescription = paid ? $"{Store.Inv(total)} {currency} to be refunded" : "Nothing to refund" }
                });
            }
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            // ---- Devices and transactions
            app.MapPut(Root + "/device/{id}", (string id, JsonObject body, HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var created = !Store.Devices.TryGetValue(id, out var device);
                    if (created) Store.Devices[id] = device = new Device { Id = id };
                    var installation = body.DeepClone().AsObject();
                    if (string.IsNullOrEmpty(Store.Str(installation, "pushToken")) && device.Installation != null)
                        Store.Set(installation, "pushToken", Store.Get(device.Installation, "pushToken")?.DeepClone());
                    device.Installation = installation;
                    device.TravellerId = SignIn.Member(request)?.Id ?? device.TravellerId;
                    var result = new { deviceId = id, installation, travellerProfileId = device.TravellerId };
                    return created ? Results.Json(result, statusCode: 201) : Results.Ok(result);
                }
            });

            app.MapDelete(Root + "/device/{id}", (string id) =>
            {
                lock (Store.Gate)
                    return Store.Devices.Remove(id) ? Results.NoContent() : Results.NotFound(Store.Error("DeviceNotFound", $"Device {id} is not registered."));
            });

            app.MapGet(Root + "/device/{id}/transaction/{docId}", (string id, string docId, HttpRequest request, string purchaseAmount = null, string language = null) =>
            {
                lock (Store.Gate)
                {
                    if (!Store.Devices.TryGetValue(id, out var device)) return Results.NotFound(Store.Error("DeviceNotFound", $"Device {id} is not registered."));
                    var (form, error) = Refunds.Check(docId, purchaseAmount);
                    if (error != null) return error;
                    device.DocIds.Add(docId);
                    SignIn.Member(request)?.DocIds.Add(docId);
                    return Results.Ok(Transaction(form, language, request));
                }
            });

            app.MapGet(Root + "/me/transactions", (HttpRequest request, string language = null) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    return t == null ? Unauthorized() : Results.Ok(FormsOf(t).Select(f => Transaction(f, language, request)).ToList());
                }
            });

            app.MapPost(Root + "/traveller/{tpid:int}/transactions", (int tpid, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById(tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    var (form, error) = Refunds.Check(Store.Str(body, "docId"), Store.Str(body, "purchaseAmount"));
                    if (error != null) return error;
                    t.DocIds.Add(Store.Str(form, "docId"));
                    return Results.Created($"{Root}/me/transactions", new { docId = Store.Str(form, "docId") });
                }
            });

            foreach (var kind in new[] { "taxfreeform", "invoice" })
                app.MapGet(Root + "/transaction/{docId}/" + kind, (string docId, string purchaseAmount = null) =>
                {
                    lock (Store.Gate)
                    {
                        var (form, error) = Refunds.Check(docId, purchaseAmount);
                        if (error != null) return error;
                        var merchant = Store.Merchant(Store.Str(form, "merchantId"));
                        var title = kind == "invoice" ? "Invoice" : "Tax-free form";
                        return Results.File(Pdf($"{title} {docId}", Store.Str(merchant, "storeName"), $"{Store.Str(merchant, "street")}, {Store.Str(merchant, "postCode")} {Store.Str(merchant, "city")}",
                            $"Date: {Store.Str(form, "date")}", $"Amount: {Store.Inv(Store.Dec(form, "amount"))} {Refunds.Currency(form)}",
                            $"Refund: {Store.Inv(Refunds.RefundOf(form))} {Refunds.Currency(form)}", $"Passport: {Store.Str(Store.Get(form, "passport"), "number")}"),
                            "application/pdf", $"{kind}_{docId}.pdf");
                    }
                });

            // ---- Customs validation at the airport and the checks around it
            foreach (var desk in new[] { "cas", "cch" })
            {
                app.MapPost($"{Root}/{desk}/transactions", (JsonObject body) => CasTransactions(body));
                app.MapPost($"{Root}/{desk}/transactions/stamp", (JsonObject body) => Stamp(body));
            }

            app.MapGet(Root + "/publickey", () => Results.Ok(new { Key = CardKey.ExportSubjectPublicKeyInfoPem() }));

            app.MapPost(Root + "/logs", (JsonObject body) =>
            {
                if (string.IsNullOrWhiteSpace(Store.Str(body, "event"))) return Invalid((3001, "event FieldValueMissing"));
                lock (Store.Gate) Logs.Add(new JsonObject { ["at"] = DateTimeOffset.UtcNow, ["event"] = Store.Str(body, "event"), ["status"] = Store.Str(body, "status"), ["category"] = Store.Str(body, "category") });
                return Results.StatusCode(201);
            });

            // The stand-in's airport network is the loopback and private ranges: inside them a device is airside (past the
            // customs desk), link-local is landside; anything else is away from the airport.
            app.MapGet(Root + "/ipvalidation", (string ipAddress = null) =>
            {
                if (!System.Net.IPAddress.TryParse(ipAddress ?? "", out var ip)) return Invalid((3002, "ipAddress InvalidFormat"));
                var bytes = ip.MapToIPv4().GetAddressBytes();
                var airside = System.Net.IPAddress.IsLoopback(ip) || bytes[0] == 10 || (bytes[0] == 172 && bytes[1] >= 16 && bytes[1] < 32) || (bytes[0] == 192 && bytes[1] == 168);
                var landside = bytes[0] == 169 && bytes[1] == 254;
                return Results.Ok(new { IsValid = airside || landside, AreaType = airside ? 2 : landside ? 1 : 0 });
            });

            // ---- Verifications
            app.MapPost(Root + "/verification/content", (JsonObject body) =>
            {
                var errors = new List<object>();
                byte[] Image(string name)
                {
                    try
                    {
                        var bytes = Convert.FromBase64String(Store.Str(body, name) ?? "");
                        var isImage = bytes.Length > 4 && ((bytes[0] == 0xFF && bytes[1] == 0xD8) || (bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G'));
                        if (isImage) return bytes;
                    }
                    catch (FormatException) { }
                    errors.Add(new { errorCode = name + "Invalid", errorDescription = $"{name} is no JPEG or PNG image." });
                    return null;
                }
                var selfie = Image("selfieContent");
                var document = Image("documentContent");
                long selfieId = 0, documentId = 0;
                if (errors.Count == 0 && Store.Bool(body, "saveMultimedia"))
                    lock (Store.Gate)
                    {
                        selfieId = Multimedia.Save(".jpg", "image/jpeg", selfie);
                        documentId = Multimedia.Save(".jpg", "image/jpeg", document);
                    }
                return Results.Ok(new { selfieId, documentId, status = errors.Count == 0, errorCodes = errors });
            });

            // The document data the traveller confirmed is checked against the passport on the profile (MRZ scan match).
            app.MapPost(Root + "/traveller/{tpid:long}/verify", (long tpid, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById((int)tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    var mismatches = new List<(string, string)>();
                    if (!Store.SamePassport(t.PassportNumber, t.PassportCountry, Store.Str(body, "number"), Store.Str(body, "issuingCountryIcaoCode")))
                        mismatches.Add(("V_001", "The document number or issuing country differs from the profile."));
                    if (!string.Equals(Store.Str(t.Profile, "LastName")?.Trim(), Store.Str(body, "lastName")?.Trim(), StringComparison.OrdinalIgnoreCase))
                        mismatches.Add(("V_002", "The last name differs from the profile."));
                    var dob = Store.Str(t.Profile, "DateOfBirth");
                    if (dob != null && FormatDate(dob, "yyyy-MM-dd") != FormatDate(Store.Str(body, "dateOfBirth"), "yyyy-MM-dd"))
                        mismatches.Add(("V_003", "The date of birth differs from the profile."));
                    t.Verifications.RemoveAll(v => Store.Str(v, "VerificationName") == MrzScanDataMatch);
                    t.Verifications.Add(Verification(MrzScanDataMatch, mismatches.Count == 0, mismatches.ToArray()));
                    if (mismatches.Count == 0 && t.Passport is JsonObject passport)
                    {
                        SetIfGiven(passport, "expiryDate", Store.Get(body, "expiryDate"));
                        SetIfGiven(passport, "nationality", Store.Get(body, "nationalityCountryIcaoCode"));
                        SetIfGiven(passport, "type", Store.Get(body, "documentType"));
                    }
                    return Results.Ok(TravellerJson(t));
                }
            });

            // A face check: the selfie and the document photo must both be images this service holds.
            app.MapPost(Root + "/traveller/{tpid:long}/verifications", (long tpid, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById((int)tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    var method = Store.Str(body, "method");
                    if (string.IsNullOrWhiteSpace(method)) return Invalid((3003, "method FieldValueMissing"));
                    var found = Multimedia.Content((int)Store.Num(body, "selfieId")) != null && Multimedia.Content((int)Store.Num(body, "documentId")) != null;
                    var verification = found ? Verification(method, true) : Verification(method, false, ("V_009", "The selfie or document image was not found."));
                    t.Verifications.RemoveAll(v => Store.Str(v, "VerificationName") == method);
                    t.Verifications.Add(verification);
                    return Results.Json(verification, statusCode: 201);
                }
            });

            app.MapGet(Root + "/me/verifications", (HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    return t == null ? Unauthorized() : Results.Ok(t.Verifications.Select(v => v.DeepClone()).ToList());
                }
            });

            // ---- Refund targets
            app.MapGet(Root + "/paymenttargets/{ncid}", (string ncid) =>
            {
                lock (Store.Gate)
                {
                    if (!Targets.TryGetValue(ncid, out var target)) return Results.NotFound(Store.Error("PaymentTargetNotFound", $"No payment target {ncid}."));
                    var holder = Store.Travellers.FirstOrDefault(x => Store.Str(x.Profile, "Ncid") == ncid);
                    return Results.Ok(TargetJson(target, holder));
                }
            });

            app.MapPost(Root + "/paymenttargets", (HttpRequest request, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    if (SignIn.Member(request) == null) return Unauthorized();
                    var type = Store.Str(body, "Type");
                    Target target = type switch
                    {
                        "PaymentCard" or "CreditCard" => CardTarget(Store.Str(body, "Number"), (int)Store.Num(body, "ExpiryYear"), (int)Store.Num(body, "ExpiryMonth")),
                        "Alipay" or "WeChat" => AlipayLoginValid(Store.Str(body, "LoginId")) ? WalletTarget(type, Store.Str(body, "LoginId")) : null,
                        _ => null
                    };
                    return target == null ? Invalid((4001, $"{type} target InvalidFieldValue")) : Results.Ok(PostTargetJson(target));
                }
            });

            app.MapPut(Root + "/me/paymenttarget/{ncid}", (string ncid, HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    if (t == null) return Unauthorized();
                    if (!Targets.ContainsKey(ncid)) return Results.NotFound(Store.Error("PaymentTargetNotFound", $"No payment target {ncid}."));
                    Store.Set(t.Profile, "Ncid", ncid);
                    Store.Set(t.Profile, "PreferredRefundTarget", Targets[ncid].Type);
                    return Results.Ok(new { ncid });
                }
            });

            // A traveller's own target, confirmed with the traveller's credentials.
            app.MapPost(Root + "/traveller/{tpid:int}/paymenttargets", (int tpid, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById(tpid);
                    if (t == null || !t.IsMember || !string.Equals(t.Email, Store.Str(body, "UserName"), StringComparison.OrdinalIgnoreCase) || t.Password != Store.Str(body, "Password"))
                        return Results.Json(Store.Error("InvalidCredentials", "The user name or password is incorrect."), statusCode: 401);
                    var target = Store.Str(body, "Ncid") is string ncid && Targets.ContainsKey(ncid) ? Targets[ncid]
                        : (int)Store.Num(body, "TargetType") == 0 ? CardTarget(Store.Str(body, "CredidCardNumber"), (int)Store.Num(body, "ExpiryYear"), (int)Store.Num(body, "ExpiryMonth")) : null;
                    if (target == null) return Invalid((4002, "CredidCardNumber InvalidFieldValue"));
                    Store.Set(t.Profile, "Ncid", target.Ncid);
                    return Results.Json(TargetJson(target, t), statusCode: 201);
                }
            });

            foreach (var wallet in new[] { "Alipay", "WeChat" })
                app.MapPost($"{Root}/traveller/{{tpid:int}}/paymenttargets/{wallet.ToLowerInvariant()}", (int tpid, JsonObject body) =>
                {
                    var loginId = Store.Str(body, wallet == "Alipay" ? "AlipayUserLoginId" : "WeChatUserLoginId");
                    lock (Store.Gate)
                    {
                        var t = Store.TravellerById(tpid);
                        if (t == null || !t.IsMember || !string.Equals(t.Email, Store.Str(body, "UserName"), StringComparison.OrdinalIgnoreCase) || t.Password != Store.Str(body, "Password"))
                            return Results.Json(Store.Error("InvalidCredentials", "The user name or password is incorrect."), statusCode: 401);
                        if (!AlipayLoginValid(loginId)) return Invalid((4003, $"{wallet}UserLoginId InvalidFormat"));
                        var target = WalletTarget(wallet, loginId);
                        Store.Set(t.Profile, "Ncid", target.Ncid);
                        return Results.Json(TargetJson(target, t), statusCode: 201);
                    }
                });

            app.MapPost(Root + "/transaction/{docId}/paymenttarget/creditcard", (string docId, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    if (Store.Form(docId) == null) return Results.NotFound(Store.Error("DocumentNotFound", $"No tax-free form {docId}."));
                    var target = CardTarget(Store.Str(body, "CredidCardNumber"), (int)Store.Num(body, "ExpiryYear"), (int)Store.Num(body, "ExpiryMonth"));
                    return target == null ? Invalid((4002, "CredidCardNumber InvalidFieldValue")) : Results.Ok(TargetJson(target, null));
                }
            });

            app.MapPost(Root + "/transaction/{docId}/paymenttarget", (string docId, JsonObject body, string tpid = null) =>
            {
                lock (Store.Gate)
                {
                    var (form, error) = Refunds.Check(docId, Store.Str(body, "PurchaseAmount"));
                    if (error != null) return error;
                    var ncid = Store.Str(body, "NcId");
                    if (ncid == null || !Targets.ContainsKey(ncid)) return Results.NotFound(Store.Error("PaymentTargetNotFound", $"No payment target {ncid}."));
                    var status = Store.Str(form, "status");
                    var assignable = status != "COMPLETED" && status != "VOIDED" && status != "EXPIRED" && !FormTargets.ContainsKey(docId);
                    if (assignable)
                    {
                        FormTargets[docId] = ncid;
                        if (int.TryParse(tpid, out var id)) Store.TravellerById(id)?.DocIds.Add(docId);
                    }
                    return Results.Ok(new { ncidAssignedToTransaction = assignable });
                }
            });

            app.MapGet(Root + "/alipay/account", (string loginId = null) =>
            {
                // Any login id of the right format counts as an existing account here, with
                // nothing looked up at Alipay, which knows only accounts that have been opened.
                if (!AlipayLoginValid(loginId))
                    return Results.Ok(new { alipayUserLoginId = loginId, responseCode = 1, responseDescription = "No Alipay account has this login id." });
                return Results.Ok(new
                {
                    outOrderNo = "AP" + DateTime.UtcNow.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + AlipayUserId(loginId)[^4..],
                    alipayUserId = AlipayUserId(loginId),
                    alipayUserIdName = Mask(loginId),
                    alipayUserLoginId = loginId,
                    responseCode = 0,
                    responseDescription = "OK"
                });
            });

            // The forms to refund to the account must wait for their refund; the account must be the one the login id names.
            app.MapPost(Root + "/alipay/confirmation", (JsonObject body) =>
            {
                var loginId = Store.Str(body, "alipayUserLoginId");
                if (!AlipayLoginValid(loginId) || Store.Str(body, "alipayUserId") != AlipayUserId(loginId))
                    return Results.Ok(new { responseCode = 1, responseDescription = "The Alipay account does not match its login id." });
                lock (Store.Gate)
                {
                    var docIds = (Store.Get(body, "docID") as JsonArray)?.Select(d => Store.Str(d, "docId")).ToList() ?? new List<string>();
                    var forms = docIds.Select(Store.Form).ToList();
                    if (forms.Count == 0 || forms.Any(f => f == null))
                        return Results.Ok(new { responseCode = 2, responseDescription = "Unknown tax-free form." });
                    if (forms.Any(f => Store.Str(f, "status") is "COMPLETED" or "VOIDED" or "EXPIRED" or "REJECTED_BY_CUSTOMS"))
                        return Results.Ok(new { responseCode = 3, responseDescription = "A tax-free form is closed." });
                    var target = WalletTarget("Alipay", loginId);
                    foreach (var id in docIds) FormTargets[id] = target.Ncid;
                    return Results.Ok(new { alipayReferenceId = $"{target.Ncid}-{Store.Str(body, "outOrderNo")}", responseCode = 0, responseDescription = "OK" });
                }
            });

            // ---- Travellers and members
            app.MapPost(Root + "/traveller", (JsonObject body) =>
            {
                var email = Store.Str(body, "emailAddress");
                lock (Store.Gate)
                {
                    // The account the sign-in service's sign-up opened with these credentials is given its profile here.
                    var signedUp = Store.TravellerByEmail(email) is Traveller account && account.AwaitsProfile && account.Password == Store.Str(body, "password") ? account : null;
                    var errors = (signedUp != null ? Array.Empty<(int, string)>() : CredentialErrors(email, Store.Str(body, "password"))).ToList();
                    if (string.IsNullOrWhiteSpace(Store.Str(body, "firstName"))) errors.Add((1005, "FirstName FieldValueMissing"));
                    if (string.IsNullOrWhiteSpace(Store.Str(body, "lastName"))) errors.Add((1006, "LastName FieldValueMissing"));
                    if (errors.Count > 0) return Invalid(errors.ToArray());
                    var document = Store.Get(body, "document") ?? Store.Get(body, "passport");
                    var existing = Store.TravellerByPassport(Store.Str(document, "number"), Store.Str(document, "country") ?? Store.Str(Store.Get(document, "CountryOfIssue"), "Code"));
                    if (existing != null && existing.IsMember) return Invalid((1007, "Passport NotUnique"));
                    var profile = new JsonObject { ["EmailAddress"] = email };
                    var t = existing ?? signedUp ?? Store.AddTraveller(profile, Store.Str(body, "password"));
                    if (existing != null)
                    {
                        // A guest known by passport becomes the member; the account opened at sign-up goes into it.
                        if (signedUp != null)
                        {
                            Store.Travellers.Remove(signedUp);
                            SignIn.EndSessions(signedUp.Id);
                            existing.AzureId = signedUp.AzureId;
                        }
                        Store.Set(existing.Profile, "EmailAddress", email);
                        existing.Password = Store.Str(body, "password");
                        existing.CardNumber = Store.CardNumberFor(existing.Id);
                    }
                    t.AzureId = Store.Str(body, "azureId") ?? t.AzureId;
                    t.AwaitsProfile = false;
                    if (Store.Str(body, "registrationSourceCode") is string source) Store.Set(t.Profile, "RegistrationSourceCode", source);
                    var update = body.DeepClone().AsObject();
                    update.Remove("password");
                    update.Remove("passport");
                    if (document != null) Store.Set(update, "document", document.DeepClone());
                    ApplyUpdate(t, update);
                    return Results.Json(TravellerJson(t), statusCode: 201);
                }
            });

            app.MapPut(Root + "/traveller/{tpid:long}", (long tpid, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById((int)tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    var email = Store.Str(body, "emailAddress");
                    if (!string.IsNullOrEmpty(email) && Store.TravellerByEmail(email) is Traveller other && other != t) return Invalid((1003, "EmailAddress NotUnique"));
                    ApplyUpdate(t, body);
                    return Results.Ok(TravellerJson(t));
                }
            });

            // The picture of the traveller's document, kept as the passport image of the profile.
            app.MapPost(Root + "/traveller/{tpid:long}/documentfile", (long tpid, JsonObject body) =>
            {
                byte[] bytes;
                try { bytes = Convert.FromBase64String(Store.Str(body, "content") ?? ""); }
                catch (FormatException) { return Invalid((5001, "content InvalidFormat")); }
                if (bytes.Length == 0) return Invalid((5002, "content FieldValueMissing"));
                lock (Store.Gate)
                {
                    var t = Store.TravellerById((int)tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    var id = Multimedia.Save(".jpg", "image/jpeg", bytes);
                    var passport = t.Passport as JsonObject ?? Child(t.Profile, "Passport");
                    var images = Store.Get(passport, "images") as JsonArray ?? new JsonArray();
                    images.Add(new JsonObject { ["multimediaId"] = id, ["type"] = "passport" });
                    Store.Set(passport, "images", images.DeepClone());
                    return Results.Json(new { multimediaId = id }, statusCode: 201);
                }
            });

            app.MapGet(Root + "/multimedia/{id:int}/content", (int id) =>
            {
                lock (Store.Gate)
                    return Multimedia.Content(id) is byte[] bytes ? Results.File(bytes, "application/octet-stream") : Results.NotFound(Store.Error("MultimediaNotFound", $"No multimedia {id}."));
            });

            // Closing an account needs the account's own credentials.
            app.MapDelete(Root + "/traveller/{tpid:long}", async (long tpid, HttpRequest request) =>
            {
                var text = await new System.IO.StreamReader(request.Body).ReadToEndAsync();
                var body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
                lock (Store.Gate)
                {
                    var t = Store.TravellerById((int)tpid);
                    if (t == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    if (!t.IsMember || !string.Equals(t.Email, Store.Str(body, "username"), StringComparison.OrdinalIgnoreCase) || t.Password != Store.Str(body, "password"))
                        return Results.Json(Store.Error("InvalidCredentials", "The user name or password is incorrect."), statusCode: 401);
                    Store.Travellers.Remove(t);
                    SignIn.EndSessions(t.Id);
                    return Results.NoContent();
                }
            });

            app.MapPost(Root + "/credentials/validation", (JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var errors = CredentialErrors(Store.Str(body, "email"), Store.Str(body, "password"));
                    return errors.Length > 0 ? Invalid(errors) : Results.Ok(new { valid = true });
                }
            });

            app.MapPost(Root + "/password/recovery", (JsonObject body, HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    if (Store.TravellerByEmail(Store.Str(body, "username")) == null) return Invalid((1008, "EmailAddress UnknownFieldValue"));
                    return Results.Ok(new { url = $"{StaticFiles.Server(request)}/password/reset?token={Guid.NewGuid():N}" });
                }
            });

            // Refusals carry the messages the app maps to its password-change texts.
            app.MapPut(Root + "/traveller/{tpid:long}/password", (long tpid, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerById((int)tpid);
                    if (t == null || !t.IsMember) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    if (Store.Str(body, "oldPassword") != t.Password)
                        return Results.Json(new { status = 401, message = "Provided passwords are incorrect." }, statusCode: 401);
                    if (!MemberApi.PasswordFollowsRule(Store.Str(body, "newPassword")))
                        return Results.Json(new { status = 400, message = MemberApi.PasswordRuleMessage }, statusCode: 400);
                    t.Password = Store.Str(body, "newPassword");
                    return Results.Ok(new { status = 200, message = "Password changed." });
                }
            });

            app.MapGet(Root + "/me", (HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    return t == null ? Unauthorized() : Results.Ok(TravellerJson(t));
                }
            });

            app.MapPut(Root + "/me", (HttpRequest request, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    if (t == null) return Unauthorized();
                    var email = Store.Str(body, "EmailAddress");
                    if (!string.IsNullOrEmpty(email) && Store.TravellerByEmail(email) is Traveller other && other != t) return Invalid((1003, "EmailAddress NotUnique"));
                    ApplyUpdate(t, body);
                    return Results.Ok(new { travellerProfileId = t.Id });
                }
            });

            app.MapDelete(Root + "/me", (HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    if (t == null) return Unauthorized();
                    Store.Travellers.Remove(t);
                    SignIn.EndSessions(t.Id);
                    return Results.NoContent();
                }
            });

            app.MapGet(Root + "/me/passbook", (HttpRequest request) =>
            {
                lock (Store.Gate)
                {
                    var t = SignIn.Member(request);
                    if (t == null) return Unauthorized();
                    var name = $"{Store.Str(t.Profile, "FirstName")} {Store.Str(t.Profile, "LastName")}".Trim();
                    return Passbook.Pass("pass.com.cyronia.ios.CyroNia.membership", t.CardNumber, "Membership card", t.CardNumber, "storeCard", new
                    {
                        primaryFields = new[] { new { key = "member", label = "Member", value = name } },
                        secondaryFields = new[] { new { key = "card", label = "Card number", value = t.CardNumber } },
                        auxiliaryFields = new[] { new { key = "since", label = "Member since", value = t.CreatedAt.ToString("yyyy-MM-dd") } }
                    });
                }
            });

            // A multimedia token for the signed-in member; a read scope may name only a document of the member's own.
            app.MapPost(Root + "/multimedia/token", (HttpRequest request, JsonObject body) =>
            {
                var scopes = (Store.Get(body, "scopes") as JsonArray)?.Select(s => s?.GetValue<string>()).ToList() ?? new List<string>();
                lock (Store.Gate)
                {
                    if (SignIn.Member(request) == null) return Unauthorized();
                    var token = Multimedia.Issue(scopes);
                    if (token == null) return Invalid((6001, "scopes InvalidFieldValue"));
                    return Results.Ok(new { AccessToken = token, TokenType = "Bearer", ExpirationSeconds = 3600, Scope = string.Join(" ", scopes) });
                }
            });
        }
    }
}
