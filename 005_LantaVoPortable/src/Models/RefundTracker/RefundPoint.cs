namespace LantaVo.Portable.Models.RefundTracker
{
    /// <summary>
    /// Domain model that represents a refund point.
    /// </summary>
    public class RefundPoint : CustomsAndRefundPointBase
    {
    }
}
