/*
 * Immutable description of how a payment target is supplied. One of three constructors builds it,
 * from encrypted card details, from an existing ncid, or from a login id with a payment type.
 */
namespace LantaVo.Portable.Models.PaymentTarget
{
    /// <summary>
    /// Simply represents information required for different payment strategies
    /// </summary>
    public class PaymentStrategyInfo
    {
        public PaymentStrategyInfo(string encryptedCardNumber, int cardExpiryMonth, int cardExpiryYear)
        {
            EncryptedCardNumber = encryptedCardNumber;
            CardExpiryMonth = cardExpiryMonth;
            CardExpiryYear = cardExpiryYear;
            PaymentType = PaymentTypes.PaymentCard;
        }

        /// <summary>
        /// Sets only Ncid, so PaymentType stays at its enum default and the card fields stay empty.
        /// </summary>
        public PaymentStrategyInfo(string ncid)
        {
            Ncid = ncid;
        }

        public PaymentStrategyInfo(string loginId, PaymentTypes paymentType)
        {
            LoginId = loginId;
            PaymentType = paymentType;
        }

        /// <summary>
        /// Init-only setters let an object initializer override what a constructor set.
        /// </summary>
        public string EncryptedCardNumber { get; init; }
        public int CardExpiryMonth { get; init; }
        public int CardExpiryYear { get; init; }
        public string Ncid { get; init; }
        public string LoginId { get; init; }
        public PaymentTypes PaymentType { get; init; }
    }

}
