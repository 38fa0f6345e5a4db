namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    /// <summary>
    /// Status of a refund transaction; Unknown is the default.
    /// </summary>
    public enum RefundTransactionStatus
    {
        Unknown,
        Voided,
        RejectedByCustoms,
        PaymentRejected,
        PaymentStopped,
        PaymentReversed,
        StampNeeded,
        RefundPending,
        Completed,
        Expired,
        FormReceived
    }
}
