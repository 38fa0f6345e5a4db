/*
 * Covariant, disposable cursor over T with HasValue, Current and MoveNext.
 */
using System;
namespace LantaVo.Portable.Utilities
{
    public interface IIterator<out T> : IDisposable
    {
        bool HasValue { get; }
        T Current { get; }
        void MoveNext();
    }
}
