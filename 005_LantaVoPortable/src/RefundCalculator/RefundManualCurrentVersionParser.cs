/*
 * Reads only the top-level version field of a refund manual, as text, through either the instance
 * method or the static one.
 */
using LantaVo.Portable.Legacy;
using Newtonsoft.Json.Linq;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundManualCurrentVersionParser : IRefundManualCurrentVersionParser
    {
        public RefundManualVersion Parse(string refundManualJson)
        {
            return ParseVersion(refundManualJson);
        }

        public static RefundManualVersion ParseVersion(string refundManualJson)
        {
            var refundManualObject = JObject.Parse(refundManualJson);

            // A missing version key yields a null token, so ToString throws.
            var version = refundManualObject["version"].ToString();

            return new RefundManualVersion(version);
        }
    }
}
