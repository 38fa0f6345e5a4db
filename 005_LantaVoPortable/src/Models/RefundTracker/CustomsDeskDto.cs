/*
 * Uses the shared location shape for a customs desk and adds no members.
 */
namespace LantaVo.Portable.Models.RefundTracker;

public class CustomsDeskDto:CustomsAndRefundPointBaseDto
{

}
