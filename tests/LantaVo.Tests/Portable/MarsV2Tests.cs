/*
 * Builds a MarsService over fake v1 and v2 API clients and feeds it either canned Mars JSON or an
 * HTTP 400 reply. The tests check what callers receive: requests mapped together with their
 * invoices, and a refusal raised as ValidationErrorResponseException. Services these tests do not
 * exercise are fakes that answer with defaults.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Mars;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Profile.Services.Validators;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services;
using Newtonsoft.Json;
using Xunit;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// The newer Mars service: a traveller's tax-free form requests come back with the invoices of their forms, and a
    /// refusal that names fields reaches the screen as field errors.
    /// </summary>
    public class MarsV2Tests
    {
        /// <summary>
        /// Each test passes only the client it uses and null for the other, so a call made to the
        /// other version would fail.
        /// </summary>
        private static MarsService Service(IMarsV2ApiClient v2, IMarsV1ApiClient v1) =>
            new MarsService(v2, v1, new TrackingService(null), Fake<IPreferencesService>.Create().Object, Fake<IResourceService>.Create().Object,
                Fake<ITransactionsRepository>.Create().Object, new ProfileValidator());

        [Fact]
        public async Task GetRequestedTffs_GivesEachRequestWithTheInvoicesOfItsForms()
        {
            const string json = "[{\"tpid\": 100002, \"status\": \"ISSUED\", \"statusInfo\": {\"statusCode\": \"ISSUED\", \"statusDescription\": \"Issued.\"}," +
                                " \"taxfreeformRequestReference\": \"TFR-1\", \"formCandidates\": [{\"formCandidateReference\": \"TFR-1-276\", \"subforms\": []," +
                                " \"unknownSalesDocumentSubforms\": [" +
                                "{\"status\": \"REQUESTED\", \"subformDocId\": \"IC-1\", \"unknownSalesDocument\": {\"multiMediaId\": 5001, \"createdUtc\": \"2026-01-02T00:00:00Z\"}}," +
                                "{\"status\": \"REQUESTED\", \"subformDocId\": \"IC-2\", \"unknownSalesDocument\": {\"multiMediaId\": 5002}," +
                                " \"invoice\": {\"invoiceReference\": \"IC-2\", \"status\": \"UPLOADED\", \"multimediaId\": 5003}}]}]}]";
            // Only GetRequestedTffs is answered; any other call gets the fake's defaults.
            var v1 = Fake<IMarsV1ApiClient>.Create((method, args) => method.Name == nameof(IMarsV1ApiClient.GetRequestedTffs)
                ? Task.FromResult(JsonConvert.DeserializeObject<RequestedTffsResponse[]>(json)) : null);

            var requests = await Service(null, v1.Object).GetRequestedTffs(new TravellerId(100002));

            var request = Assert.Single(requests);
            Assert.Equal(("TFR-1", "ISSUED", "Issued."), (request.Reference, request.Status, request.StatusDescription));
            // The arguments are compared element by element, so this passes only if TravellerId
            // values compare equal by value. The string "en" is expected as the second argument.
            Assert.Equal(new object[] { new TravellerId(100002), "en" }, v1.CallsTo(nameof(IMarsV1ApiClient.GetRequestedTffs)).Single());
            // Index counts the candidate's subforms from 1 in JSON order. IC-2's 5002 is passed
            // over for its invoice's 5003, and only IC-2 has an InvoiceStatus.
            var invoices = request.Invoices.ToList();
            // Without an invoice the form shows the uploaded picture; with one, the invoice's.
            Assert.Equal(new[] { (1, "IC-1", 5001, (string)null), (2, "IC-2", 5003, "UPLOADED") },
                invoices.Select(i => (i.Index, i.Reference.Value, i.DocumentId.Value, i.InvoiceStatus)));
            // FormReference comes from the candidate's formCandidateReference, not from the
            // request reference TFR-1.
            Assert.All(invoices, i => Assert.Equal("TFR-1-276", i.FormReference));
        }

        [Fact]
        public async Task ValidateNewCredentials_WhenTheServerRefusesThem_ThrowsWithTheFieldsAtFault()
        {
            // Every v2 call gets a 400 whose body lists error messages under numeric codes.
            var v2 = Fake<IMarsV2ApiClient>.Create((method, args) => Task.FromResult(new HttpResponseMessage(HttpStatusCode.BadRequest)
            {
                Content = new StringContent("{\"status\": 400, \"errors\": {\"1003\": [\"EmailAddress NotUnique\"], \"1004\": [\"Password InvalidFormat\"]}}")
            }));

            var exception = await Assert.ThrowsAsync<ValidationErrorResponseException>(() =>
                Service(v2.Object, null).ValidateNewCredentialsAsync("mei.lin@mail.example", "short"));

            // The first PostAsync argument is the relative path the credentials are posted to.
            Assert.Equal("/credentials/validation", v2.CallsTo(nameof(IMarsV2ApiClient.PostAsync)).Single()[0]);
            // The message keys come out in the body's order, 1003 then 1004; the codes themselves
            // are not checked.
            Assert.Equal(new[] { "EmailAddress NotUnique", "Password InvalidFormat" }, exception.ValidationError.Errors.Select(e => e.MessageKey));
        }
    }
}
