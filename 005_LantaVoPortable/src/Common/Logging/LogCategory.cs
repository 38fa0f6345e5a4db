/*
 * Two fixed category names for log entries.
 */
namespace LantaVo.Portable.Common.Logging;

public static class LogCategory
{
    public static readonly string GENERIC = "GENERIC";
    public static readonly string MOBILEVALIDATION = "MOBILEVALIDATION";
}
