/*
 * Lists the five journey stages and maps each one to the resource key of its navigation title.
 */
using System.Collections.Generic;
using Dawn;

namespace LantaVo.Portable.TravellerJourney
{
    public enum JourneyStage
    {
        RefundTracker,
        Profile,
        RefundCalculator,
        Merchants,
        RefundProcess,
    }

    public static class JourneyStageExtensions
    {

        /// <summary>
        /// Every enum member needs an entry here, because NavigationTitleKey uses the indexer: a
        /// missing stage, or an undefined cast such as (JourneyStage)7, throws KeyNotFoundException
        /// instead of returning null.
        /// </summary>
        private static readonly Dictionary<JourneyStage, string> NavigationTitleKeyDictionary = new()
        {
            { JourneyStage.RefundTracker, "navigation_title_refund_tracker" },
            { JourneyStage.Profile, "navigation_title_profile" },
            { JourneyStage.RefundCalculator, "navigation_title_refund_calculator" },
            { JourneyStage.Merchants, "navigation_title_merchants" },
            { JourneyStage.RefundProcess, "navigation_title_about_2" },
        };
        
        public static string NavigationTitleKey(this JourneyStage journeyStage)
        {
            return NavigationTitleKeyDictionary[journeyStage];
        }
    }
}
