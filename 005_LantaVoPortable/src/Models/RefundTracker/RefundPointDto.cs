namespace LantaVo.Portable.Models.RefundTracker;

/// <summary>
/// Empty subtype marking an entry as a refund point.
/// </summary>
public class RefundPointDto:CustomsAndRefundPointBaseDto
{
}
