using Newtonsoft.Json;

namespace LantaVo.Portable.Onboarding
{
    /// <summary>
    /// The signed-in member as the Mercury member API knows it: the cached profile plus the sign-in details.
    /// </summary>
    public class Traveller : CachedTraveller
    {
        public string EmailAddress { get; set; }

        public Credentials Credentials { get; set; }

        [JsonIgnore] public string Password => Credentials?.Password;

        [JsonIgnore] public bool Authorised { get; set; }
    }

    public class Credentials
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
