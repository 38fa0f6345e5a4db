/*
 * Groups the lists of refund points and customs desks returned together.
 */
namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    public class CustomsAndRefundPointsDto
    {
        public RefundPointDto[] RefundPoints { get; set; }

        public CustomsDeskDto[] CustomsDesks { get; set; }
    }
}
