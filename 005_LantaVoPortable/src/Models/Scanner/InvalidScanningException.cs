/*
 * Exception for a failed scan, carrying only a message text.
 */
using System;

namespace LantaVo.Portable.Models.Scanner
{
    public sealed class InvalidScanningException : Exception
    {
        public InvalidScanningException(string description)
            : base(description)
        {
        }
    }
}
