/*
 * Subclasses the same-named base type in LantaVo.Portable.Api and passes the message and inner
 * exception straight through to it.
 */
using System;
using System.Runtime.CompilerServices;

namespace LantaVo.Portable.Api.Exceptions
{
    public class ApiConnectionFailureException : LantaVo.Portable.Api.ApiConnectionFailureException
    {
        /// <summary>
        /// With no argument, [CallerMemberName] fills message with the calling member's name.
        /// </summary>
        public ApiConnectionFailureException([CallerMemberName] string message = "")
            : base(message)
        { }

        public ApiConnectionFailureException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
