/*
 * Two string constants, each holding its own name as text, that name mobile platforms.
 */
namespace LantaVo.Portable.Common
{
    public static class Platform
    {
        public static readonly string APPLE = "APPLE";
        public static readonly string ANDROID = "ANDROID";
    }
}
