/*
 * TFF status values, each equal to its name. "InProgress" also appears in InvoiceStatus, so the
 * raw string alone does not tell the two kinds apart.
 */
namespace LantaVo.Portable.Services.Invoice
{
    public static class TffStatus
    {
        public const string Open = "Open";
        public const string InProgress = "InProgress";
        public const string Closed = "Closed";
        public const string Rejected = "Rejected";
        public const string CorrectionRequired = "CorrectionRequired";
        public const string Corrected = "Corrected";
    }
}
