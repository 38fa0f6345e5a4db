/*
 * A separate type over CountryBase, with only its country code and name properties.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Common
{
    public class CountryOfResidence : CountryBase
    {
    }
}
