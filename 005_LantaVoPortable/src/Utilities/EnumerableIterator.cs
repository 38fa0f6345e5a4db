/*
 * Wraps an IEnumerator so that callers can read Current and HasValue without calling MoveNext
 * first. The constructor already advances to the first element, and each MoveNext refreshes
 * HasValue. Dispose releases the wrapped enumerator.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Utilities
{
    public class EnumerableIterator<T> : IIterator<T>, IDisposable
    {
        private readonly IEnumerator<T> _enumerator;
        private bool _hasValue;
        public bool HasValue => _hasValue;
        public T Current => _enumerator.Current;

        private EnumerableIterator(IEnumerator<T> enumerator)
        {
            _enumerator = enumerator;
            _hasValue = enumerator.MoveNext();
        }

        public void MoveNext()
        {
            _hasValue = _enumerator.MoveNext();
        }

        public static IIterator<T> GetIterator(IEnumerable<T> enumerable)
        {
            return new EnumerableIterator<T>(enumerable.GetEnumerator());
        }

        public void Dispose()
        {
            _enumerator.Dispose();
        }
    }
}
