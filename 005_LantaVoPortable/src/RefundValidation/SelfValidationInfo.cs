namespace LantaVo.Portable.Models.RefundValidation
{
    /// <summary>
    /// What the screens of one self validation share: the traveller's transactions, the one being edited and the refund
    /// target chosen. One shared instance; values persist until they are overwritten.
    /// </summary>
    public sealed class SelfValidationInfo
    {
        public static SelfValidationInfo Instance { get; } = new SelfValidationInfo();

        public CasTransactions CasTransactions { get; set; }

        public CasTransaction CasTransactionEdited { get; set; }

        public AlipayAccount AlipayAccount { get; set; }

        public string AlipayLoginId { get; set; }

        public string CreditCardNumber { get; set; }

        public string MaskedCreditCardNumber { get; set; }

        private SelfValidationInfo() { }
    }
}
