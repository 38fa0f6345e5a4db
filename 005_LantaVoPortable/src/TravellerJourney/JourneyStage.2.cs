/*
 * Journey stages. With no explicit values, Merchants is 0 and RefundTracker is 4.
 */
namespace LantaVo.Portable.TravellerJourney
{
    public enum JourneyStage
    {
        Merchants,
        RefundProcess,
        Profile,
        RefundCalculator,
        RefundTracker
    }
}
