/*
 * Forget calls ConfigureAwait(false), discards its result and returns without awaiting the task.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace LantaVo.Portable.Utilities
{
    public static class TaskExtensions
    {
        [SuppressMessage("ReSharper", "UnusedVariable")]
        public static void Forget(this Task task)
        {
            task.ConfigureAwait(false);
        }
    }
}
