/*
 * Process-wide singleton holding an ncid and user ids. Only AlipayLoginUserId can be set outside
 * this assembly; the rest go through internal setters.
 */
namespace LantaVo.Portable.Models.RefundMethod
{
    public sealed class PaymentTargetInfo
    {
        public static PaymentTargetInfo Instance { get; } = new PaymentTargetInfo();

        private PaymentTargetInfo()
        {
        }

        public string AlipayLoginUserId { get; set; }

        public string AlipayUserId { get; internal set; }

        public string AlipayUserName { get; internal set; }

        public string Ncid { get; internal set; }
    }
}
