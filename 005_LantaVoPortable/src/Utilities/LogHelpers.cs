using System;
using LantaVo.Portable.Interfaces;

namespace LantaVo.Common.Helpers
{
    public static class LogHelpers
    {
        /// <summary>
        /// Logs the message followed by the exception's type and message, e.g. "Multimedia Api Error: HttpRequestException: ...".
        /// </summary>
        public static void LogError(this ILog logger, Exception exception, string message)
        {
            logger?.Log($"{message}{exception.GetType().Name}: {exception.Message}");
        }
    }
}
