/*
 * Three string constants, each holding its own name as text, that label what triggered a deeplink.
 */
namespace LantaVo.Portable.Common.Deeplink
{
    public static class DeeplinkTrigger
    {
        public static readonly string PUSH_NOTIFICATIONS_CLICK = "PUSH_NOTIFICATIONS_CLICK";
        public static readonly string CUSTOM_SCHEME_URL_CLICK = "CUSTOM_SCHEME_URL_CLICK";
        public static readonly string DYNAMIC_LINK_CLICK = "DYNAMIC_LINK_CLICK";
    }
}
