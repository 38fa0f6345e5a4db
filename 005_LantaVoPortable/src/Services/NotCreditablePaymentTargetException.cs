/*
 * Defines an exception type that carries no custom message or extra data.
 */
using System;

namespace LantaVo.Portable.Services
{
    public class NotCreditablePaymentTargetException : Exception
    {
        public NotCreditablePaymentTargetException()
        {
        }
    }
}
