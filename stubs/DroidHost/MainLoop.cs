// Stand-in for Android's main looper: the one thread that runs the app's UI code. Work posted to it (RunOnUiThread,
// MainThread, the continuations of awaits started on it) waits in a queue until the host pumps the loop.
using System;
using System.Collections.Generic;
using System.Threading;

namespace LantaVo.DroidHost
{
    sealed class MainLoop : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback, object)> queue = new Queue<(SendOrPostCallback, object)>();
        readonly int thread = Environment.CurrentManagedThreadId;
        int pending;
        int stuck;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (queue) {
                queue.Enqueue((d, state));
                Monitor.PulseAll(queue);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Environment.CurrentManagedThreadId == thread) {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim()) {
                Post(s => { try { d(s); } finally { done.Set(); } }, state);
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the action at once on the main thread, else posts it there.</summary>
        public void OnMain(Action action)
        {
            if (Environment.CurrentManagedThreadId == thread)
                action();
            else
                Post(_ => action(), null);
        }

        // Async void methods started on the loop count here until they end.
        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref pending);
            lock (queue)
                Monitor.PulseAll(queue);
        }

        /// <summary>Runs the posted work until the app is idle: nothing queued and nothing posted for a short while,
        /// and no async void method still running, unless <paramref name="waiting"/> says the app waits on the user
        /// (e.g. a dialog) or nothing has moved for <paramref name="quiet"/> (a method that waits for good). Gives up
        /// after <paramref name="limit"/> (and then returns false).</summary>
        public bool RunUntilIdle(Func<bool> waiting, TimeSpan quiet, TimeSpan limit)
        {
            var end = DateTime.UtcNow + limit;
            var moved = DateTime.UtcNow;
            while (true) {
                (SendOrPostCallback, object) item;
                lock (queue) {
                    if (queue.Count == 0) {
                        // Methods found waiting for good before are not waited for again.
                        int running = Volatile.Read(ref pending);
                        stuck = Math.Min(stuck, running);
                        bool busy = running > stuck && !waiting();
                        if (busy && DateTime.UtcNow - moved >= quiet) {
                            stuck = running;
                            busy = false;
                        }
                        var left = end - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero)
                            return !busy;
                        Monitor.Wait(queue, TimeSpan.FromMilliseconds(Math.Min(busy ? 200 : 150, left.TotalMilliseconds)));
                        if (queue.Count == 0 && !busy)
                            return true;
                        continue;
                    }
                    item = queue.Dequeue();
                    moved = DateTime.UtcNow;
                }
                try {
                    item.Item1(item.Item2);
                } catch (Exception e) {
                    Console.Error.WriteLine("[host] unhandled on the main thread: " + e);
                }
            }
        }
    }
}
