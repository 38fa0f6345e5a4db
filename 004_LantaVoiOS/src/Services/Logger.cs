/*
 * Writes each message to the default OSLog, the system's unified log.
 */
using CoreFoundation;
using LantaVo.Portable.Interfaces;

namespace LantaVo.iOS.Services
{
    public class Logger : ILog
    {
        public void Log(string message)
        {
            OSLog.Default.Log(message);
        }
    }
}
