/*
 * An Exception subclass that adds no fields and only forwards to the matching base constructors.
 * Its type alone lets a catch block tell this case apart from other failures.
 */
using System;
using System.Runtime.Serialization;

namespace LantaVo.Portable.Api.Exceptions
{
    public class InternalServerErrorException : Exception
    {
        public InternalServerErrorException()
        {
        }

        protected InternalServerErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public InternalServerErrorException(string message) : base(message)
        {
        }

        public InternalServerErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
