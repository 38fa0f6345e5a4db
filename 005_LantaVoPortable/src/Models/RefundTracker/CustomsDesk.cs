namespace LantaVo.Portable.Models.RefundTracker
{
    /// <summary>
    /// Domain model that represents a customs desk.
    /// </summary>
    public class CustomsDesk : CustomsAndRefundPointBase
    {
    }
}
