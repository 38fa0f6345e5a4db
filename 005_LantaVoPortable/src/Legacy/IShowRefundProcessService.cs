/*
 * Two settable flags: whether to show the refund process, and whether to show the membership card.
 */
namespace LantaVo.Portable.Legacy
{
    public interface IShowRefundProcessService
    {
        bool ShouldShowRefundProcess { get; set; }
        bool ShouldShowMembershipCard { get; set; }
    }
}
