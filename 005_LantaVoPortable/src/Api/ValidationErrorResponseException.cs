/*
 * Exception that carries a ValidationError to whoever catches it; its message defaults to the
 * calling member's name through CallerMemberName.
 */
using System;
using System.Runtime.CompilerServices;

namespace LantaVo.Portable.Api
{
    public class ValidationErrorResponseException : Exception
    {
        public ValidationError ValidationError { get; private set; }
        
        public ValidationErrorResponseException(ValidationError error, [CallerMemberName] string message = "") : base(message)
        {
            ValidationError = error;
        }
    }
}
