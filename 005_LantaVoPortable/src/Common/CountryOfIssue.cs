/*
 * Adds no members of its own; it carries only CountryBase's JSON-mapped code and name.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Common
{
    public class CountryOfIssue : CountryBase
    {

    }
}
