/*
 * Describes a payment target returned for a traveller, with loosely typed Content and SubType
 * dictionaries. Computed properties read named keys out of Content and return null when a key is
 * missing or holds null. Icon maps Type, and for cards the scheme, to an icon name. SubType,
 * PaymentTargetContent, Holder and Capabilities are plain shapes; the response holds Holder and
 * Capabilities directly.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundMethod
{
    public class TravellerPaymentTargetResponse
    {
        public string Type { get; set; }
        /// <summary>
        /// Values are typed object, so the accessors below convert them with ToString rather than
        /// casting.
        /// </summary>
        public IDictionary<string, object> Content { get; set; }
        public string Ncid { get; set; }
        public IDictionary<string, object> SubType { get; set; }
        public string DisplayValue { get; set; }
        public string PaymentTargetCode { get; set; }
        public Capabilities Capabilities { get; set; }
        public Holder Holder { get; set; }

        public string AlipayUserLoginId
        {
            get
            {
                // ContainsKey guards the indexer, which would throw for an absent key; the ?.
                // turns a stored null into a null result.
                return Content.ContainsKey("userLoginId") ? Content["userLoginId"]?.ToString() : null;
            }
        }

        public string AlipayUserId
        {
            get
            {
                return Content.ContainsKey("userId") ? Content["userId"]?.ToString() : null;
            }
        }

        public string AlipayUserName
        {
            get
            {
                return Content.ContainsKey("userName") ? Content["userName"]?.ToString() : null;
            }
        }

        public string WeChatId
        {
            get
            {
                return Content.ContainsKey("wechat_id") ? Content["wechat_id"]?.ToString() : null;
            }
        }

        public string Icon
        {
            get
            {
                // Matching ignores case because both Type and the scheme are lowercased before
                // comparison. For example, Type "PaymentCard" with scheme "VISA" yields
                // "icon-pay-visa".
                var paymentType = Type.ToLower();
                switch (paymentType)
                {
                    case "alipay":
                        return "icon-pay-alipay";
                    case "wechat":
                        return "icon-pay-wechatpay";
                    case "bankaccount":
                        return "icon-bank-account";
                    case "paymentcard":
                        var paymentCardScheme = Content["scheme"]?.ToString().ToLower();
                        switch (paymentCardScheme)
                        {
                            case "amex":
                                return "icon-pay-amex";
                            case "master":
                                return "icon-pay-mastercard";
                            case "visa":
                                return "icon-pay-visa";
                        }
                        // An unknown or null scheme breaks out here and falls through to the
                        // generic card icon below.
                        break;
                }
                // Also the result for any Type string not listed above.
                return "icon-pay-card";
            }
        }
    }

    /// <summary>
    /// This class is separate from the SubType dictionary property above, which is declared as
    /// IDictionary and does not use it.
    /// </summary>
    public class SubType
    {
        public string CardType { get; set; }
        public string Scheme { get; set; }
    }

    public class PaymentTargetContent
    {
        public string Number { get; set; }
        public string CardholderName { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }
        public string Method { get; set; }
        public string Scheme { get; set; }
        public string Country { get; set; }
        public string Currency { get; set; }
        public List<string> Tokenized { get; set; }
    }

    public class Holder
    {
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string CountryOfResidence { get; set; }
        public string AddressLine1 { get; set; }
        public string TownOrCity { get; set; }
        public string StateOrCounty { get; set; }
        public string PostCode { get; set; }
        public string Language { get; set; }
        public string EmailAddress { get; set; }
        public string MobilePhoneNumber { get; set; }
    }

    public class Capabilities
    {
        public bool Creditable { get; set; }
        public bool Debitable { get; set; }
        public bool Reversible { get; set; }
    }
}
