using System;

namespace LantaVo.Portable.Legacy
{
    /// <summary>
    /// InitialiseTracker takes the tracking id that the other calls report to.
    /// </summary>
    public interface ITrackingService
    {
        void InitialiseTracker(string trackingId);

        void TrackScreen(string name);

        void TrackEvent(string action, string label, string category = "");

        void TrackSignupFieldLeftUnpopulatedEvent(string fieldNameKey);

        void TrackSignupFieldPopulatedEvent(string fieldNameKey);

        void TrackFieldViewedEvent(string fieldNameKey);

        void TrackClientSideValidationError(string fieldNameKey, string validationMessageKey);

        /// <summary>
        /// Takes fieldName rather than fieldNameKey, unlike its client-side counterpart.
        /// </summary>
        void TrackServerSideValidationError(string fieldName, string validationMessageKey);

        void TrackException(string description, bool fatal, Exception ex = null);

        /// <summary>
        /// Takes no category, unlike ITrackingGateway.TrackApiResponse.
        /// </summary>
        void TrackApiResponse(string actionKey, string label);

        void Reset();

        void SetTravellerDetails(int id, string countryOfResidence);
    }
}
