/*
 * String constants naming two transaction log events; instances hold no state.
 */
namespace LantaVo.Portable.Common.Logging
{
    public class LogEvent
    {
        public LogEvent() { }
        public static readonly string TXN_GET = "TXN_GET";
        public static readonly string TXN_STAMP = "TXN_STAMP";
    }
}
