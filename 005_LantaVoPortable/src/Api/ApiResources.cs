namespace LantaVo.Portable.Api
{
    /// <summary>
    /// Every value is a const, so the compiler copies it into each calling assembly, and changing
    /// one means rebuilding those callers. The API base URLs end without a slash because
    /// SimpleUriBuilder joins paths to them by plain concatenation.
    /// </summary>
    public static class ApiResources
    {
        public const string ApiBaseUrl = "https://developer.api.example/api";
        public const string ApiKey = "YOUR_API_KEY";

        // *** Trip *** //
        public const string TripApiBaseUrl = "https://trip-api.example/api";
        public const string TripApiKey = "YOUR_TRIP_API_KEY";

        // *** Static file *** //
        public const string StaticFileServerBaseUrl = "https://traveller.example";

        // *** Traveller MEM *** //
        public const string MercuryApiBaseUrl = "https://memapi.example/api";
        public const string MercuryApiKey = "YOUR_MERCURY_API_KEY";
        public const string MercuryApiRegistrationSourceCode = "OTMOB004XXXXXXXXX000";

        // *** MARS *** //
        public const string MarsApiBaseUrl = "https://mars.example/api";
        public const string MarsApiKey = "YOUR_MARS_API_KEY";

        // *** SalesForce *** //
        public const string SalesForceAuthUrl = "https://login.salesforce.com/services/oauth2/token";
        public const string SalesForceServiceUrl = "https://eu10.salesforce.com/services/data/v41.0/";
        public const string SalesForceClientId = "YOUR_SALESFORCE_CLIENT_ID";
        public const string SalesForceClientSecret = "YOUR_SALESFORCE_CLIENT_SECRET";
        public const string SalesForceUserName = "service.user@mail.example";
        public const string SalesForcePassword = "YOUR_SALESFORCE_PASSWORD";
        public const string SalesForceSecretToken = "";

        // *** IP lookup *** //
        public const string IpApiBaseUrl = "https://ip-lookup.example/ip";

        // *** Magnolia CMS: the base address of an HttpClient, to which the client's relative paths are joined *** //
        public const string MagnoliaBaseUrl = "https://cms.example/";

        // *** Multimedia: the base address of an HttpClient, to which the client's relative paths are joined *** //
        public const string MultimediaBaseUrl = "https://multimedia.example/";
    }
}
