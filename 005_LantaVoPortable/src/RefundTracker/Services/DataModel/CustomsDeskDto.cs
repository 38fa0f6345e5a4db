/*
 * Customs desk record; adds nothing to the shared base fields.
 */
namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    public class CustomsDeskDto: CustomsAndRefundPointBaseDto
    {
    }
}
