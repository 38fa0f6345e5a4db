/*
 * Writes one message string to a log.
 */
namespace LantaVo.Portable.Interfaces
{
    public interface ILog
    {
        void Log(string message);
    }
}
