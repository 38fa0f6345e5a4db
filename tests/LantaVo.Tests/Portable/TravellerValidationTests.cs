/*
 * Runs TravellerAddressValidator and TravellerIdentityValidator on hand-built travellers. It
 * checks which error names each validator returns, given certain verification reasons or missing
 * data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Storage;
using Xunit;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// The permanent address screen shows the rejection of a proof of residence (reason V_010) as an invalid image.
    /// </summary>
    public class TravellerValidationTests
    {
        private static ITravellerAddressValidator CreateValidator()
        {
            // The validator takes its EU country list from the online resources; the fake maps
            // France to FRA, the country of the test address.
            var onlineResources = Fake<IOnlineResourceService>.Create((method, args) =>
                method.Name == nameof(IOnlineResourceService.GetEuCounties) ? Task.FromResult(new Dictionary<string, string> { { "France", "FRA" } }) : null);
            return new TravellerAddressValidator(onlineResources.Object);
        }

        /// <summary>
        /// Puts every given reason code on the first verification and leaves the second without
        /// reasons, over a fixed address in FRA.
        /// </summary>
        private static Traveller CreateTraveller(params string[] reasonCodes)
        {
            var reasons = new List<Reason>();
            foreach (var code in reasonCodes)
                reasons.Add(new Reason { Code = code, Description = code });
            return new Traveller
            {
                ResidentialAddress = new ResidentialAddress { Country = "FRA", AddressLine1 = "1 Rue", TownCity = "Paris" },
                Verifications = new List<Verification> { new Verification { Id = 1, Reasons = reasons }, new Verification { Id = 2 } }
            };
        }

        [Fact]
        public void ValidateTraveller_ReportsARejectedProofOfResidence()
        {
            // A facial recognition reason sits beside the proof of residence one, and only the
            // latter gives an error.
            var errors = CreateValidator().ValidateTraveller(CreateTraveller(ReasonCodes.FacialRecognitionManual, ReasonCodes.ProofOfResidenceManual));

            Assert.Equal(new[] { "ProofOfResidenceDocumentumImageInvalid" }, errors);
        }

        [Fact]
        public void ValidateTraveller_IgnoresOtherRejections()
        {
            // A document verification reason on its own gives no address error.
            Assert.Empty(CreateValidator().ValidateTraveller(CreateTraveller(ReasonCodes.DocumentVerificationManual)));
        }

        [Fact]
        public void IdentityValidator_ReportsTheMissingDocumentNumberOfATravellerWithoutADocument()
        {
            // Names are present but no document is set, and only DocumentNumber is reported.
            var errors = new TravellerIdentityValidator().ValidateTraveller(new Traveller { FirstName = "Ana", LastName = "Silva" });

            Assert.Equal(new[] { "DocumentNumber" }, errors);
        }
    }
}
