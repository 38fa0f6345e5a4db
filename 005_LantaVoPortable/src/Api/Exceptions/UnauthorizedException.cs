/*
 * A bare Exception subclass whose four constructors each forward to Exception, so its type is the
 * only thing that separates it from other errors.
 */
using System;
using System.Runtime.Serialization;

namespace LantaVo.Portable.Api.Exceptions
{
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException()
        {
        }

        protected UnauthorizedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public UnauthorizedException(string message) : base(message)
        {
        }

        public UnauthorizedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
