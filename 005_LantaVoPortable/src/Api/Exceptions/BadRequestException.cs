/*
 * A plain Exception subclass with no data of its own. Callers can catch it by type to handle this
 * failure on its own, and the protected constructor rebuilds an instance through Exception's
 * serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace LantaVo.Portable.Api.Exceptions
{
    public class BadRequestException : Exception
    {
        public BadRequestException()
        {
        }

        protected BadRequestException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public BadRequestException(string message) : base(message)
        {
        }

        public BadRequestException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
