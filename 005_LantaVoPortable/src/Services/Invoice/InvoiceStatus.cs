/*
 * Invoice status values, each equal to its constant's name and compared as plain strings.
 */
namespace LantaVo.Portable.Services.Invoice
{
    public static class InvoiceStatus
    {
        public const string InProgress = "InProgress";
        public const string Consumed = "Consumed";
        public const string Voided = "Voided";
        public const string Finalized = "Finalized";
    }
}
