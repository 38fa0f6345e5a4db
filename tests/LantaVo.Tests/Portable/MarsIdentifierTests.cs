using LantaVo.Portable.Api.Mars.Model;
using Newtonsoft.Json;
using Xunit;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// Mars sends the ids of an invoice candidate as bare values; the app reads them into its identifier types.
    /// </summary>
    public class MarsIdentifierTests
    {
        [Fact]
        public void InvoiceCandidateResponse_ReadsTheIdentifiersMarsSends()
        {
            const string json = "{\"tpid\": 4711, \"subformDocId\": \"INV-9\", \"unknownSalesDocument\": " +
                                "{\"unknownSalesDocumentReference\": \"USD-3\", \"multiMediaId\": 77, \"countryNumIsoCode\": 250}}";

            var response = JsonConvert.DeserializeObject<InvoiceCandidateResponse>(json);

            Assert.Equal(4711, response.TravellerId.Value);
            Assert.Equal("INV-9", response.InvoiceReference.Value);
            Assert.Equal("USD-3", response.UnknownSalesDocument.SalesDocumentReference.Value);
            Assert.Equal(77, response.UnknownSalesDocument.DocumentId.Value);
            Assert.Equal(250, response.UnknownSalesDocument.CountryCode);
        }
    }
}
