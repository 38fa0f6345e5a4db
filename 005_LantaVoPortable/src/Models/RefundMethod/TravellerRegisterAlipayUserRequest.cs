/*
 * Two request shapes, each pairing a user name and password with a single login id, one for each
 * payment service.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundMethod
{
    public class TravellerRegisterAlipayUserRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AlipayUserLoginId { get; set; }
    }

    public class TravellerRegisterWeChatUserRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string WeChatUserLoginId { get; set; }
    }
}
