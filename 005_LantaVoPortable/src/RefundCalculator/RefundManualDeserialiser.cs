/*
 * Deserialises refund-manual JSON into DTOs with Json.NET. A custom converter picks each refund
 * band's subclass from its percent.base field. RefundManualParser then maps these DTOs to domain
 * rules and bands.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundManualDeserialiser
    {
        public RefundManualDto Deserialise(string json)
        {
            // The converter applies to every value whose declared type is RefundBandDto or a
            // subtype, which covers the RefundTable entries.
            return JsonConvert.DeserializeObject<RefundManualDto>(json, new RefundBandJsonConverter());
        }

        public class RefundManualDto
        {
            public IList<CountryRefundRuleDto> CountryRefundRuleInfo { get; set; }

            public string Version { get; set; }
        }

        public class CountryRefundRuleDto
        {
            public int CountryCode { get; set; }

            public int RefundRule { get; set; }

            public decimal VatRate { get; set; }

            public decimal MinGrossAmount { get; set; }

            public RefundManualRoundingType Rounding { get; set; }

            public decimal RoundingStep { get; set; }

            public IList<RefundBandDto> RefundTable { get; set; }
        }

        public class RefundBandDto
        {
            public decimal Amount { get; set; }

            /// <summary>
            /// Read as the fixed return for fixed-rate bands and as the added adjustment for
            /// percentage bands.
            /// </summary>
            public decimal RefundAmount { get; set; }

            /// <summary>
            /// When false, the band gets no rounding, whatever the country's rounding type is.
            /// </summary>
            public bool Rounding { get; set; }
        }

        public class FixedRateRefundBandDto : RefundBandDto
        {
        }

        public class GrossPercentageRateRefundBandDto : RefundBandDto
        {
            public PercentDto Percent { get; set; }
        }

        public class VatPercentageRateRefundBandDto : RefundBandDto
        {
            public PercentDto Percent { get; set; }
        }

        public class NetPercentageRateRefundBandDto : RefundBandDto
        {
            public PercentDto Percent { get; set; }
        }

        public class PercentDto
        {
            public decimal Rate { get; set; }
        }

        public enum RefundManualRoundingType
        {
            Down,
            Up,
            Half_Up
        }

        public class RefundBandJsonConverter : CustomCreationConverter<RefundBandDto>
        {
            public override RefundBandDto Create(Type objectType)
            {
                // Not reached through this class, because ReadJson below creates its targets with
                // the private Create overload instead.
                throw new NotSupportedException();
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                JsonSerializer serializer)
            {
                // Loading the whole object first lets Create inspect percent.base. CreateReader
                // then replays the same tokens for Populate.
                JObject jObject = JObject.Load(reader);

                var target = Create(jObject);

                var jObjectReader = jObject.CreateReader();

                // Populate fills the existing object's properties instead of creating a new
                // object, so this converter is not re-entered for the same band.
                serializer.Populate(jObjectReader, target);

                return target;
            }

            private static object Create(JToken jObject)
            {
                // Example: {"amount":100,"percent":{"base":"net","rate":10}} becomes a
                // NetPercentageRateRefundBandDto with Percent.Rate 10. With no percent key, the
                // band is fixed-rate. A percent without base makes ToString throw on the null
                // token.
                if (jObject.SelectToken("percent") != null)
                {
                    var refundBandType = jObject.SelectToken("percent.base").ToString();
                    // Matching is case-sensitive, so a base of "Gross" reaches the default case
                    // and throws.
                    switch (refundBandType)
                    {
                        case "gross":
                            return new GrossPercentageRateRefundBandDto();

                        case "vat":
                            return new VatPercentageRateRefundBandDto();

                        case "net":
                            return new NetPercentageRateRefundBandDto();

                        default:
                            throw new JsonSerializationException(string.Format("Invalid refund band base type: {0}", refundBandType));
                    }
                }
                else
                {
                    return new FixedRateRefundBandDto();
                }
            }
        }
    }
}
