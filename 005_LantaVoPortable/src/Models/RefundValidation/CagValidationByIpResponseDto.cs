/*
 * Deserializes a validation-by-IP reply. The timestamps stay as raw strings, and the Area text is
 * exposed as an AreaTypes value computed on each read.
 */
using Newtonsoft.Json;
using System;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class CagValidationByIpResponseDto
    {
        [JsonProperty("request_time")]
        public string RequestTime { get; set; }

        [JsonProperty("response_time")]
        public string ResponseTime { get; set; }

        [JsonProperty("record_time")]
        public string RecordTime { get; set; }

        [JsonProperty("is_in_GST")]
        public bool IsInGst { get; set; }

        [JsonProperty("Area")]
        public string Area { get; set; }

        [JsonIgnore]
        public AreaTypes AreaType
        {
            get
            {
                // The parse ignores case. Null, empty or unknown Area text yields AreaTypes.None,
                // while numeric text parses even without a matching named member.
                return Enum.TryParse(Area, true, out AreaTypes areaType) ? areaType : AreaTypes.None;
            }
        }
    }
}
