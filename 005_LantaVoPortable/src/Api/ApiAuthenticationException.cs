/*
 * An exception that wraps an inner exception with a given message; when created with no arguments,
 * the compiler fills in the calling member's name as the message.
 */
using System;
using System.Runtime.CompilerServices;

namespace LantaVo.Portable.Api
{
    public class ApiAuthenticationException : Exception
    {
        public ApiAuthenticationException([CallerMemberName] string message = "")
            : base(message)
        {
        }

        public ApiAuthenticationException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
