using Microsoft.IdentityModel.Abstractions;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Default logger - discards all entries.
    /// </summary>
    public class IdentityLogger : IIdentityLogger
    {
        private EventLogLevel _minLogLevel;

        /// <summary>
        /// LogAlways is the lowest level, so by default IsEnabled returns true for every level. Log
        /// still discards every entry.
        /// </summary>
        public IdentityLogger(EventLogLevel minLogLevel = EventLogLevel.LogAlways)
        {
            _minLogLevel = minLogLevel;
        }

        /// <summary>
        /// Returns true if minimum configured logging level is less or equals to given message level.
        /// </summary>
        /// <param name="eventLogLevel"> Defines the message log level. <see cref="EventLogLevel"/> </param>
        /// <returns> true if message should be logged </returns>
        public bool IsEnabled(EventLogLevel eventLogLevel)
        {
            return eventLogLevel >= _minLogLevel;
        }

        /// <summary>
        /// Ignores the log entry.
        /// </summary>
        /// <param name="entry"> Log entry, includes log message, level and other data <see cref="LogEntry"/>. </param>
        public void Log(LogEntry entry)
        {
        }
    }
}
