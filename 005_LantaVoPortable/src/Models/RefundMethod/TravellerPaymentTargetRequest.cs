/*
 * Request combining a user name and password with card number, expiry, an ncid and a TargetType
 * enum value.
 */
namespace LantaVo.Portable.Models.RefundMethod
{
    public class TravellerPaymentTargetRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string CredidCardNumber { get; set; }
        public int ExpiryYear { get; set; }
        public int ExpiryMonth { get; set; }
        public TargetTypes TargetType { get; set; }
        public string Ncid { get; set; }
    }
}
