/*
 * Signals that the Salesforce token request failed. The message is either the raw reply body or
 * the cause's message, with the cause kept as the inner exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace LantaVo.Portable.Api
{
    public class SalesForceAuthFailedException : Exception
    {
        public SalesForceAuthFailedException([CallerMemberName] string message = "") : base(message)
        {
        }

        public SalesForceAuthFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
