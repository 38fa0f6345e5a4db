/*
 * Sends analytics events with a category that defaults to empty, plus screens, exceptions with
 * their fatality, API responses, and the user's id and country of residence.
 */
namespace LantaVo.Portable.Legacy
{
    public interface ITrackingGateway
    {
        void TrackEvent(string action, string label, string category = "");

        void TrackScreen(string name);

        void TrackException(string description, bool fatal);

        void TrackApiResponse(string actionKey, string label, string category);

        void TrackUser(int id, string countryOfResidence);
    }
}
