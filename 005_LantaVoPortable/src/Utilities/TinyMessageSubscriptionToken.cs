using System;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Identifies a subscription to an <see cref="ITinyMessengerHub"/>; disposing it unsubscribes.
    /// </summary>
    public sealed class TinyMessageSubscriptionToken : IDisposable
    {
        private Action _unsubscribe;

        public TinyMessageSubscriptionToken(Action unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            _unsubscribe?.Invoke();
            _unsubscribe = null;
        }
    }
}
