/*
 * Maps the document's JSON fields by their attribute names, while the verifications and the parsed
 * expiry date stay out of the JSON.
 */
using System;
using System.Collections.Generic;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Utilities;
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    /// <summary>
    /// The traveller's identity document. ExpiryDate is in "dd/MM/yyyy" form.
    /// </summary>
    public class Document
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("expiryDate")]
        public string ExpiryDate { get; set; }

        [JsonProperty("nationality")]
        public string Nationality { get; set; }

        [JsonProperty("verificationIds")]
        public long[] VerificationIds { get; init; }

        [JsonProperty("images")]
        public Image[] Images { get; set; }

        /// <summary>
        /// Never read from or written to JSON, so code must fill it after loading.
        /// </summary>
        [JsonIgnore]
        public List<Verification> Verifications { get; set; }

        /// <summary>
        /// Parsed anew from ExpiryDate with the "dd/MM/yyyy" pattern on every read, so changing
        /// ExpiryDate changes it too.
        /// </summary>
        [JsonIgnore]
        public DateTime? DocumentExpiryDate => ExpiryDate.ToDate("dd/MM/yyyy");
    }
}
