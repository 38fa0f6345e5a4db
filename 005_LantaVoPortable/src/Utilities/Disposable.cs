using System;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Runs the given action when disposed, once.
    /// </summary>
    public sealed class Disposable : IDisposable
    {
        private Action _dispose;

        public Disposable(Action dispose)
        {
            _dispose = dispose;
        }

        public void Dispose()
        {
            _dispose?.Invoke();
            _dispose = null;
        }
    }
}
