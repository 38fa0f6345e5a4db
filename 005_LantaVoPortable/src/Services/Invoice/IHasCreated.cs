/*
 * Gives an item a Created timestamp that can be read and set.
 */
using System;

namespace LantaVo.Portable.Services.Invoice
{
    public interface IHasCreated
    {
        DateTime Created { get; set; }
    }
}
