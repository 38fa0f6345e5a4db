// Stand-in for the later Mars v1 calls (ApiResources.MarsApiBaseUrl): invoice candidates (pictures of invoices a traveller
// uploads for shops that issued no tax-free form), the requests for tax-free forms made of them, multimedia tokens for
// a member's credentials, and member sign-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LantaVo.Stubs.Server
{
    public static class MarsInvoices
    {
        const string Root = "/api";

        class Candidate
        {
            public string Reference, SalesReference, Status, RequestReference;
            public int TravellerId, MultimediaId, Country;
            public DateTime Created, Modified;
            public int? InvoiceMultimediaId;
        }

        class TffRequest { public string Reference; public int TravellerId; public DateTime Created; }

        static readonly List<Candidate> Candidates = new List<Candidate>();
        static readonly List<TffRequest> Requests = new List<TffRequest>();
        static int _lastCandidate, _lastRequest;

        /// <summary>What each request status reads as (code, name, description).</summary>
        static readonly Dictionary<string, (string name, string description)> RequestStatuses = new Dictionary<string, (string, string)>
        {
            ["REQUESTED"] = ("Requested", "We asked the shops for your tax-free forms."),
            ["ISSUED"] = ("Issued", "Your tax-free forms have been issued.")
        };

        static object SalesDocument(Candidate c) => new
        {
            unknownSalesDocumentReference = c.SalesReference,
            status = c.Status,
            multiMediaId = c.MultimediaId,
            countryNumIsoCode = c.Country,
            createdUtc = c.Created,
            modifiedUtc = c.Modified,
            verificationIds = Array.Empty<long>()
        };

        /// <summary>A requested candidate; the invoice is left out until one is uploaded (the app reads it as a struct, never null).</summary>
        static Dictionary<string, object> SubForm(int tpid, Candidate c)
        {
            var subForm = new Dictionary<string, object>
            {
                ["tpid"] = tpid,
                ["status"] = c.Status,
                ["subformDocId"] = c.Reference,
                ["unknownSalesDocument"] = SalesDocument(c)
            };
            if (c.InvoiceMultimediaId != null)
                subForm["invoice"] = new { invoiceReference = c.Reference, status = "UPLOADED", invoiceDate = c.Modified, multimediaId = c.InvoiceMultimediaId };
            return subForm;
        }

        static IResult NoCandidate(string reference) => Results.NotFound(Store.Error("CandidateNotFound", $"No invoice candidate {reference}."));

        /// <summary>
        /// A candidate request names an existing traveller and a multimedia document held by the multimedia service; the
        /// country, when given, must be a known one. Callers hold Store.Gate.
        /// </summary>
        static IResult CheckCandidate(JsonObject body)
        {
            if (Store.TravellerById((int)Store.Num(body, "travellerProfileId")) == null)
                return Results.NotFound(Store.Error("TravellerNotFound", "No such traveller."));
            if (Multimedia.Content((int)Store.Num(body, "multimediaId")) == null)
                return Results.BadRequest(Store.Error("MultimediaNotFound", "The multimedia document is not held."));
            var country = (int)Store.Num(body, "countryIsoCode");
            if (country != 0 && Store.Country(country.ToString()) == null)
                return Results.BadRequest(Store.Error("UnknownCountry", $"No country {country}."));
            return null;
        }

        public static void Map(IEndpointRouteBuilder app)
        {
            app.MapPost(Root + "/invoicecandidates", (JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    if (CheckCandidate(body) is IResult error) return error;
                    var now = DateTime.UtcNow;
                    var candidate = new Candidate
                    {
                        Reference = $"IC-{++_lastCandidate:D6}",
                        SalesReference = $"USD-{_lastCandidate:D6}",
                        Status = "CREATED",
                        TravellerId = (int)Store.Num(body, "travellerProfileId"),
                        MultimediaId = (int)Store.Num(body, "multimediaId"),
                        Country = (int)Store.Num(body, "countryIsoCode"),
                        Created = now,
                        Modified = now
                    };
                    Candidates.Add(candidate);
                    return Results.Json(new { candidateReference = candidate.Reference }, statusCode: 201);
                }
            });

            // The candidates not yet in a request.
            app.MapGet(Root + "/traveller/{tpid:int}/invoicecandidates", (int tpid) =>
            {
                lock (Store.Gate)
                {
                    if (Store.TravellerById(tpid) == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    return Results.Ok(Candidates.Where(c => c.TravellerId == tpid && c.RequestReference == null)
                        .Select(c => new { tpid, subformDocId = c.Reference, unknownSalesDocument = SalesDocument(c) }).ToList());
                }
            });

            app.MapPut(Root + "/invoicecandidates/{reference}", (string reference, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var candidate = Candidates.FirstOrDefault(c => c.Reference == reference);
                    if (candidate == null) return NoCandidate(reference);
                    if (CheckCandidate(body) is IResult error) return error;
                    if ((int)Store.Num(body, "travellerProfileId") != candidate.TravellerId) return Results.Json(Store.Error("NotOwner", "The candidate is another traveller's."), statusCode: 403);
                    candidate.MultimediaId = (int)Store.Num(body, "multimediaId");
                    if (Store.Num(body, "countryIsoCode") != 0) candidate.Country = (int)Store.Num(body, "countryIsoCode");
                    candidate.Status = candidate.Status == "CORRECTION_REQUESTED" ? "CORRECTED" : candidate.Status;
                    candidate.Modified = DateTime.UtcNow;
                    return Results.NoContent();
                }
            });

            // A candidate already in a request can no longer be withdrawn.
            app.MapDelete(Root + "/invoicecandidates/{reference}", (string reference) =>
            {
                lock (Store.Gate)
                {
                    var candidate = Candidates.FirstOrDefault(c => c.Reference == reference);
                    if (candidate == null) return NoCandidate(reference);
                    if (candidate.RequestReference != null) return Results.Conflict(Store.Error("CandidateRequested", "The candidate is part of a request."));
                    Candidates.Remove(candidate);
                    return Results.NoContent();
                }
            });

            app.MapPut(Root + "/invoicecandidates/{reference}/correction", (string reference) =>
            {
                lock (Store.Gate)
                {
                    var candidate = Candidates.FirstOrDefault(c => c.Reference == reference || c.SalesReference == reference);
                    if (candidate == null) return NoCandidate(reference);
                    candidate.Status = "CORRECTION_REQUESTED";
                    candidate.Modified = DateTime.UtcNow;
                    return Results.NoContent();
                }
            });

            // One request of one traveller's candidates; every candidate must be one of theirs not yet requested.
            app.MapPost(Root + "/taxfreeformrequests", (JsonArray body) =>
            {
                lock (Store.Gate)
                {
                    var chosen = body.Select(r => Candidates.FirstOrDefault(c => c.Reference == Store.Str(r, "subformDocId"))).ToList();
                    var travellers = body.Select(r => (int)Store.Num(r, "tpid")).Distinct().ToList();
                    if (chosen.Count == 0 || chosen.Any(c => c == null)) return Results.BadRequest(Store.Error("CandidateNotFound", "Each request names an invoice candidate."));
                    if (travellers.Count != 1 || chosen.Any(c => c.TravellerId != travellers[0] || c.RequestReference != null))
                        return Results.Conflict(Store.Error("CandidateNotRequestable", "The candidates must be one traveller's and not yet requested."));
                    var request = new TffRequest { Reference = $"TFR-{++_lastRequest:D6}", TravellerId = travellers[0], Created = DateTime.UtcNow };
                    Requests.Add(request);
                    foreach (var c in chosen) { c.RequestReference = request.Reference; c.Status = "REQUESTED"; c.Modified = request.Created; }
                    return Results.Json(new { taxfreeformRequestReference = request.Reference }, statusCode: 201);
                }
            });

            // Each request, with one form candidate a country of purchase and the invoices uploaded for it.
            app.MapGet(Root + "/traveller/{tpid:int}/taxfreeformrequests", (int tpid, string language = "en") =>
            {
                lock (Store.Gate)
                {
                    if (Store.TravellerById(tpid) == null) return Results.NotFound(Store.Error("TravellerNotFound", $"No traveller {tpid}."));
                    return Results.Ok(Requests.Where(r => r.TravellerId == tpid).Select(r =>
                    {
                        var items = Candidates.Where(c => c.RequestReference == r.Reference).ToList();
                        var status = items.All(c => c.InvoiceMultimediaId != null) ? "ISSUED" : "REQUESTED";
                        return new
                        {
                            tpid,
                            status,
                            statusInfo = new { statusCode = status, statusName = RequestStatuses[status].name, statusDescription = RequestStatuses[status].description },
                            taxfreeformRequestReference = r.Reference,
                            formCandidates = items.GroupBy(c => c.Country).Select(g => new
                            {
                                formCandidateReference = $"{r.Reference}-{g.Key}",
                                formCandidateType = "UNKNOWN_SALES_DOCUMENT",
                                status = g.All(c => c.InvoiceMultimediaId != null) ? "ISSUED" : "REQUESTED",
                                unknownSalesDocumentSubforms = g.Select(c => SubForm(tpid, c)).ToList(),
                                subforms = Array.Empty<object>(),
                                validationResults = Array.Empty<object>()
                            }).ToList()
                        };
                    }).ToList());
                }
            });

            // The invoice a shop issued for a requested candidate, uploaded by the traveller.
            app.MapPut(Root + "/invoices/{reference}", (string reference, JsonObject body) =>
            {
                lock (Store.Gate)
                {
                    var candidate = Candidates.FirstOrDefault(c => c.Reference == reference);
                    if (candidate == null || candidate.RequestReference == null) return NoCandidate(reference);
                    if (Store.Str(body, "tffRequestReference") is string requested && requested != candidate.RequestReference)
                        return Results.Conflict(Store.Error("RequestMismatch", "The invoice belongs to another request."));
                    var multimediaId = (int)Store.Num(body, "multimediaId");
                    if (Multimedia.Content(multimediaId) == null) return Results.BadRequest(Store.Error("MultimediaNotFound", "The multimedia document is not held."));
                    candidate.InvoiceMultimediaId = multimediaId;
                    candidate.Modified = DateTime.UtcNow;
                    return Results.NoContent();
                }
            });

            // Password grant: a member's credentials buy a token for the scopes asked (space-separated).
            app.MapPost(Root + "/multimedia/token", async (HttpRequest request) =>
            {
                if (!request.HasFormContentType) return Results.BadRequest(new { error = "invalid_request", error_description = "A form body is expected." });
                var form = await request.ReadFormAsync();
                lock (Store.Gate)
                {
                    var t = Store.TravellerByEmail(form["username"]);
                    if (t == null || t.Password == null || t.Password != form["password"])
                        return Results.BadRequest(new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
                    var scopes = ((string)form["scope"] ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var token = Multimedia.Issue(scopes);
                    if (token == null) return Results.BadRequest(new { error = "invalid_scope", error_description = $"Unknown scope '{form["scope"]}'." });
                    return Results.Ok(new { access_token = token, token_type = "Bearer", expires_in = 3600, scope = string.Join(" ", scopes) });
                }
            });

            app.MapGet(Root + "/traveller/authorise", (string username, string password) =>
            {
                lock (Store.Gate)
                {
                    var t = Store.TravellerByEmail(username);
                    if (t == null || t.Password == null || t.Password != password)
                        return Results.Json(Store.Error("InvalidCredentials", "The user name or password is incorrect."), statusCode: 401);
                    return Results.Ok(new { travellerProfileId = t.Id, emailAddress = t.Email });
                }
            });
        }
    }
}
