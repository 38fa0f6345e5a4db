/*
 * Read and Stop return nothing, so card data reaches callers only through the OnReadCreditCardData
 * event.
 */
using System;
using LantaVo.Portable.Models.More;

namespace LantaVo.Portable.Utilities
{
    public interface ICardReaderService
    {
        event EventHandler<EvtCreditCardData> OnReadCreditCardData;

        string Name { get; }

        void Read();

        void Stop();
    }
}
