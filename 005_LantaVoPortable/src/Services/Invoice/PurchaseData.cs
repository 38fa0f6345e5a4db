/*
 * Holds one purchase's date, amount and currency, and formats them as text.
 */
namespace LantaVo.Portable.Services.Invoice;

public record PurchaseData
{
    public DateTime PurchaseDate { get; set; }

    public double Amount { get; set; }

    public string Currency { get; set; }

    /// <summary>
    /// The "#.00" format drops a leading zero and rounds to two places, so 0.5 gives "USD .50".
    /// </summary>
    public string GetTotalAmount() => $"{Currency} {Amount:#.00}";
}
