/*
 * String constants for log entry outcomes: success, failure and timeout; instances hold no state.
 */
namespace LantaVo.Portable.Common.Logging
{
    public class LogStatus
    {
        public LogStatus() { }
        public static readonly string SUCCESS = "SUCCESS";
        public static readonly string FAILURE = "FAILURE";
        public static readonly string TIMEOUT = "TIMEOUT";

    }
}
