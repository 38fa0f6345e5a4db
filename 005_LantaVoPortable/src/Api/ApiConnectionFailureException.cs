/*
 * Signals that an API request failed to reach the server or timed out; the second constructor
 * keeps the cause as the inner exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace LantaVo.Portable.Api
{
    public class ApiConnectionFailureException : Exception
    {
        public ApiConnectionFailureException([CallerMemberName] string message = "") : base(message)
        {
        }
        public ApiConnectionFailureException(string message, Exception inner) : base(message,inner)
        {
        }
    }
}
