/*
 * Refund point record; carries only the fields of its base.
 */
namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    public class RefundPointDto: CustomsAndRefundPointBaseDto
    {
    }
}
