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
        FormReceived,
        // The statuses below are the ones the screens name; no server status string maps to them yet.
        TF_APPROVED,
        TF_CASH_REFUND_READY,
        Released,
        CashRefund,
        CashPayment,
        CashRefundOpen,
        ActiveCompensationVoucher,
        ConfirmedRefund,
        ConfirmedPayment,
        ConfirmedRefundOpen,
        ActionRequired,
        NotCompliant,
        Rejected,
        RequestCancelled,
        Refunded,
        P18CustomsPointCheckPending
    }
}
