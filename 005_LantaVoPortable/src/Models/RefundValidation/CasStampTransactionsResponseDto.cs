/*
 * Holds the stamp-transactions reply: one result per transaction, matched by TransactionId, plus
 * the payment outcome and a claims summary. LastUpdatedAt is nullable, so a result may carry no
 * update time.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class CasStampTransactionsResponseDto
    {
        public IList<StampResultDto> StampResults { get; set; }

        public PaymentResponseDto PaymentResponse { get; set; }

        public ClaimsSummaryViewerDto ClaimsSummary { get; set; }
    }

    public class StampResultDto
    {
        public string TransactionId { get; set; }

        public bool Success { get; set; }

        public string TransactionStatus { get; set; }

        public DateTime? LastUpdatedAt { get; set; }
    }

    public class PaymentResponseDto
    {
        public int ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
    }
}
