/*
 * Exception raised for a scanner registration key problem, carrying only a message.
 */
using System;

namespace LantaVo.Portable.Models.Scanner
{
    public sealed class InvalidScannerRegistrationKeyException : Exception
    {
        public InvalidScannerRegistrationKeyException(string description)
            : base(description)
        {
        }
    }
}
