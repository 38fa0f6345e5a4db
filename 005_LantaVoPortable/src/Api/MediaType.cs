/*
 * Media type strings are declared as compile-time constants, so they can serve as default
 * parameter values.
 */
namespace LantaVo.Portable.Api
{
    public static class MediaType
    {
        public static class Application
        {
            public const string Json = "application/json";

            public const string Form = "application/x-www-form-urlencoded";
        }
    }
}
