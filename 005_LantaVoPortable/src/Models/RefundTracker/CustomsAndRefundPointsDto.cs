/*
 * Groups the refund point and customs desk lists into one combined payload.
 */
namespace LantaVo.Portable.Models.RefundTracker;

public class CustomsAndRefundPointsDto
{
    public RefundPointDto[] RefundPoints { get; set; }
    public CustomsDeskDto[] CustomsDesks { get; set; }
}
