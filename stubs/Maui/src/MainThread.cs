// Stands in for Microsoft.Maui.Essentials' MainThread (Microsoft.Maui.ApplicationModel): work posted to the main thread runs on
// the SynchronizationContext the host installs, or inline when there is none.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public static class MainThread
    {
        private static SynchronizationContext _context;
        private static int _threadId;

        /// <summary>The host calls this on its main thread.</summary>
        public static void SetMainThread(SynchronizationContext context)
        {
            _context = context;
            _threadId = Environment.CurrentManagedThreadId;
        }

        public static bool IsMainThread => _context == null || Environment.CurrentManagedThreadId == _threadId;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                _context.Post(_ => action(), null);
        }

        public static Task InvokeOnMainThreadAsync(Action action)
            => InvokeOnMainThreadAsync(() => { action(); return Task.CompletedTask; });

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            if (IsMainThread)
                return funcTask();

            var completion = new TaskCompletionSource<bool>();
            _context.Post(async _ =>
            {
                try
                {
                    await funcTask();
                    completion.SetResult(true);
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            }, null);
            return completion.Task;
        }
    }
}
