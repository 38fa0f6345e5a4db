using System;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Exception helper.
    /// </summary>
    /// <typeparam name="TException">The exception that will be constructed and thrown, if the predicate is true.</typeparam>
    public static class Exception<TException>
        where TException : Exception, new()
    {
        /// <summary>
        /// Evaluates the predicate and throws an exception if the predicate evaluates to true.
        /// </summary>
        /// <param name="predicate">The condition on which a new TException will be created on.</param>
        /// <param name="message">Message passed to the exception constructor.</param>
        public static void ThrowOn(Func<bool> predicate, string message = null)
        {
            if (predicate())
            {
                // TException must have a constructor that takes a string message. Without one,
                // Activator throws MissingMethodException instead of raising TException.
                throw Activator.CreateInstance(typeof(TException), message) as TException;
            }
        }
    }
}
