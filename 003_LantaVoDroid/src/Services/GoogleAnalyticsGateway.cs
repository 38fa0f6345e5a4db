/*
 * Sends screen views, events, exceptions and user dimensions to Google Analytics through one
 * Tracker. The constructor only stores the custom dimension indexes and the GoogleAnalytics
 * instance for the application context. InitialiseTracker must be called before any Track method,
 * because each of them sends through _tracker, which stays null until then. Most Track methods
 * cast a specific builder to the base HitBuilder, build the hit map, pass it to LogTrackData and
 * then send it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Android.Gms.Analytics;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Services
{
    public class GoogleAnalyticsGateway : ITrackingGateway, IGoogleAnalyticsGateway
    {
        /// <summary>
        /// Custom dimension slot that TrackUser fills with the country of residence.
        /// </summary>
        private readonly int _countryOfResidenceCustomDimensionIndex;

        /// <summary>
        /// Custom dimension slot that TrackUser fills with the user id.
        /// </summary>
        private readonly int _userIdCustomDimensionIndex;

        private readonly GoogleAnalytics _googleAnalytics;

        /// <summary>
        /// Replaced on every InitialiseTracker call, so later hits go to the most recent tracking
        /// id.
        /// </summary>
        private Tracker _tracker;

        public GoogleAnalyticsGateway(int countryOfResidenceCustomDimensionIndex, int userIdCustomDimensionIndex)
        {
            _userIdCustomDimensionIndex = userIdCustomDimensionIndex;
            _countryOfResidenceCustomDimensionIndex = countryOfResidenceCustomDimensionIndex;

            _googleAnalytics = GoogleAnalytics.GetInstance(Application.Context);
        }

        public void InitialiseTracker(string trackingId)
        {
            _tracker = _googleAnalytics.NewTracker(trackingId);
        }

        /// <summary>
        /// Category defaults to an empty string when the caller omits it.
        /// </summary>
        public void TrackEvent(string action, string label, string category = "")
        {
            var eventHitBuilder = (HitBuilders.HitBuilder)new HitBuilders.EventBuilder()
                .SetCategory(category)
                .SetAction(action)
                .SetLabel(label);

            var builtHit = eventHitBuilder.Build();
            LogTrackData(builtHit);

            _tracker.Send(builtHit);
        }

        public void TrackScreen(string name)
        {
            // The screen name is set on the tracker itself, so it also stays attached to later
            // hits sent through this tracker until it is changed.
            _tracker.SetScreenName(name);
            _tracker.Send(((HitBuilders.HitBuilder)new HitBuilders.ScreenViewBuilder()).Build());
        }

        public void TrackException(string description, bool fatal)
        {
            var exceptionHitBuilder = (HitBuilders.HitBuilder)new HitBuilders.ExceptionBuilder()
                .SetDescription(description)
                .SetFatal(fatal);

            var builtHit = exceptionHitBuilder.Build();
            LogTrackData(builtHit);

            _tracker.Send(builtHit);
        }

        /// <summary>
        /// Builds the same kind of event hit as TrackEvent, except that the category is required.
        /// </summary>
        public void TrackApiResponse(string action, string label, string category)
        {
            var eventHitBuilder = (HitBuilders.HitBuilder)new HitBuilders.EventBuilder()
                .SetCategory(category)
                .SetAction(action)
                .SetLabel(label);

            var builtHit = eventHitBuilder.Build();
            LogTrackData(builtHit);

            _tracker.Send(builtHit);
        }

        /// <summary>
        /// Sends the user details as custom dimensions on a screen view hit.
        /// </summary>
        public void TrackUser(int id, string countryOfResidence)
        {
            var screenViewHitBuilder = (HitBuilders.HitBuilder)new HitBuilders.ScreenViewBuilder();

            screenViewHitBuilder.SetCustomDimension(_countryOfResidenceCustomDimensionIndex, countryOfResidence);
            // The id is sent as its decimal text, for example 42 becomes "42".
            screenViewHitBuilder.SetCustomDimension(_userIdCustomDimensionIndex, id.ToString());

            var builtHit = screenViewHitBuilder.Build();
            LogTrackData(builtHit);

            _tracker.Send(builtHit);
        }

        /// <summary>
        /// Formats each key and value of the hit as "key : value" on its own line; sender receives
        /// the calling member's name through CallerMemberName.
        /// </summary>
        private void LogTrackData(IDictionary<string, string> trackData, [CallerMemberName]string sender = "")
        {
            var log = new StringBuilder();

            foreach (var data in trackData)
            {
                log.AppendLine(string.Format("{0} : {1}", data.Key, data.Value));
            }
        }
    }
}
