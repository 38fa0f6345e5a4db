/*
 * Plain exception type with two constructors: the first defaults its message to the calling
 * member's name via CallerMemberName, and the second wraps an inner exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace LantaVo.Portable.Api
{
    public class UnexpectedApiResponseException : Exception
    {
        public UnexpectedApiResponseException([CallerMemberName] string message = "") : base(message)
        {
        }
        public UnexpectedApiResponseException(string message, Exception inner) : base(message,inner)
        {
        }
    }
}
