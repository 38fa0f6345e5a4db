/*
 * Sections of the Tff request screen: candidates, passport, address, refund method.
 */
namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public enum TffSectionType
    {
        Candidates,
        PassportInformation,
        PermanentAddress,
        RefundMethod
    }
}
