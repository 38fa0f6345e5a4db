/*
 * Turns a raw response string into a list of merchants.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Merchants
{
    public interface IMerchantsResponseParser
    {
        IList<Merchant> ParseMerchants(string responseContent);
    }
}
