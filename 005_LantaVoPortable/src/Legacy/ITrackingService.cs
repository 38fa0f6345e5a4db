/*
 * Initialises a tracker by id and records screens, events, sign-up field activity, validation
 * errors, exceptions and API responses. It can also reset itself and attach a traveller's id and
 * country.
 */
using System;

namespace LantaVo.Portable.Legacy
{
    public interface ITrackingService
    {
        void InitialiseTracker(string trackingId);

        void TrackScreen(string name);

        void TrackEvent(string action, string label, string category = "");

        /// <summary>
        /// Sign-up fields are named by key, with one event for a field left empty and one for a
        /// field filled in.
        /// </summary>
        void TrackSignupFieldLeftUnpopulatedEvent(string fieldNameKey);

        void TrackSignupFieldPopulatedEvent(string fieldNameKey);

        void TrackFieldViewedEvent(string fieldNameKey);

        void TrackClientSideValidationError(string fieldNameKey, string validationMessageKey);

        /// <summary>
        /// Names the field directly, where the other field events take a key.
        /// </summary>
        void TrackServerSideValidationError(string fieldName, string validationMessageKey);

        /// <summary>
        /// A call with a description and a plain bool binds here, because bool matches better than
        /// the bool? of the named-argument form.
        /// </summary>
        void TrackException(string description, bool fatal, Exception ex = null);

        /// <summary>
        /// Reports the message as non-fatal with the exception attached; an exception with message
        /// "Timeout" is tracked as "Timeout", not fatal.
        /// </summary>
        void TrackException(Exception exception) => TrackException(exception.Message, false, exception);

        /// <summary>
        /// The forms callers write with named arguments; a call that says nothing of fatality reports a non-fatal error.
        /// </summary>
        void TrackException(string description, bool? fatal = null, bool? isFatal = null, bool? nonfatal = null, Exception exception = null, Exception ex = null)
            => TrackException(description, fatal ?? isFatal ?? (nonfatal.HasValue && !nonfatal.Value), exception ?? ex);

        /// <summary>
        /// Takes no category, unlike the gateway's TrackApiResponse.
        /// </summary>
        void TrackApiResponse(string actionKey, string label);

        void Reset();

        void SetTravellerDetails(int id, string countryOfResidence);
    }
}
