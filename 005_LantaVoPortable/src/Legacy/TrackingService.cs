/*
 * Fans tracking calls out to a list of gateways. The constructor keeps the non-null gateways it is
 * given. Each track method builds its action, label and category and hands them to every gateway
 * through ForEachGateway, which swallows a gateway's exception. InitialiseTracker stores the
 * tracking id and passes it only to gateways that are also IGoogleAnalyticsGateway; Reset clears
 * the stored id but tells no gateway. ConvertUrlForTracking is a separate static helper that masks
 * a path segment holding an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Legacy
{
    /// <summary>
    /// The action keys of API responses the app reports.
    /// </summary>
    public static class TrackingServiceAction
    {
        public const string LoginAttempt = "LoginAttempt";
    }

    /// <summary>
    /// Reports what the app tracks to every analytics gateway the platform registers.
    /// </summary>
    public class TrackingService : ITrackingService
    {
        /// <summary>
        /// Shared by both client-side and server-side validation errors.
        /// </summary>
        private const string CategoryValidation = "Validation";
        private const string CategoryApi = "Api";

        private readonly IList<ITrackingGateway> _gateways;

        public TrackingService(IEnumerable<ITrackingGateway> gateways)
        {
            // A null sequence gives no gateways, and null entries are dropped, so ForEachGateway
            // never calls a null. The list is copied, so later changes to the caller's sequence do
            // not reach it.
            _gateways = gateways?.Where(gateway => gateway != null).ToList() ?? new List<ITrackingGateway>();
        }

        public string TrackingId { get; private set; }

        /// <summary>
        /// Makes a path segment the same for every id it may hold: a segment with a digit becomes "{id}", so
        /// "/device/3f2a9/transaction/" tracks as "/device/{id}/transaction/".
        /// </summary>
        public static string ConvertUrlForTracking(string segment)
        {
            // Null or empty text is returned unchanged.
            if (string.IsNullOrEmpty(segment))
                return segment;

            // Trailing slashes are trimmed only for the digit test and then put back after "{id}".
            // For example, "3f2a9/" gives "{id}/", while "abc/" stays "abc/".
            var trimmed = segment.TrimEnd('/');
            return trimmed.Any(char.IsDigit)
                ? "{id}" + segment.Substring(trimmed.Length)
                : segment;
        }

        public void InitialiseTracker(string trackingId)
        {
            TrackingId = trackingId;
            // Only gateways that also implement IGoogleAnalyticsGateway receive the id; the others
            // are not told.
            foreach (var gateway in _gateways.OfType<Utilities.IGoogleAnalyticsGateway>())
                gateway.InitialiseTracker(trackingId);
        }

        public void TrackScreen(string name)
        {
            // A null or empty screen name is dropped before any gateway sees it.
            if (string.IsNullOrEmpty(name))
                return;

            ForEachGateway(gateway => gateway.TrackScreen(name));
        }

        public void TrackEvent(string action, string label, string category = "")
        {
            // A null category is passed as empty text, the same as the default.
            ForEachGateway(gateway => gateway.TrackEvent(action, label, category ?? string.Empty));
        }

        public void TrackSignupFieldLeftUnpopulatedEvent(string fieldNameKey)
        {
            // The three sign-up field events share the sign-up category, use the field's key as
            // label and differ only in action.
            TrackEvent("SignUpFieldLeftUnpopulated", fieldNameKey, Statics.TrackingStatics.Category_SignUp);
        }

        public void TrackSignupFieldPopulatedEvent(string fieldNameKey)
        {
            TrackEvent("SignUpFieldPopulated", fieldNameKey, Statics.TrackingStatics.Category_SignUp);
        }

        public void TrackFieldViewedEvent(string fieldNameKey)
        {
            TrackEvent("FieldViewed", fieldNameKey, Statics.TrackingStatics.Category_SignUp);
        }

        public void TrackClientSideValidationError(string fieldNameKey, string validationMessageKey)
        {
            // The label joins the field key and the message key with ": ".
            TrackEvent("ClientSideValidationError", $"{fieldNameKey}: {validationMessageKey}", CategoryValidation);
        }

        public void TrackServerSideValidationError(string fieldName, string validationMessageKey)
        {
            TrackEvent("ServerSideValidationError", $"{fieldName}: {validationMessageKey}", CategoryValidation);
        }

        public void TrackException(string description, bool fatal, Exception ex = null)
        {
            // When an exception is given, its type name and message are added in brackets after
            // the description. The stack trace is not sent.
            var text = ex == null ? description : $"{description} ({ex.GetType().Name}: {ex.Message})";
            ForEachGateway(gateway => gateway.TrackException(text, fatal));
        }

        public void TrackApiResponse(string actionKey, string label)
        {
            ForEachGateway(gateway => gateway.TrackApiResponse(actionKey, label, CategoryApi));
        }

        public void Reset()
        {
            // Only the stored id is cleared; gateways keep whatever InitialiseTracker gave them.
            TrackingId = null;
        }

        public void SetTravellerDetails(int id, string countryOfResidence)
        {
            ForEachGateway(gateway => gateway.TrackUser(id, countryOfResidence));
        }

        /// <summary>
        /// A failing gateway does not keep the others from reporting, nor the app from going on.
        /// </summary>
        private void ForEachGateway(Action<ITrackingGateway> report)
        {
            foreach (var gateway in _gateways)
            {
                // Each gateway runs in its own try, so an exception from one is dropped and the
                // loop moves on to the next.
                try
                {
                    report(gateway);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
