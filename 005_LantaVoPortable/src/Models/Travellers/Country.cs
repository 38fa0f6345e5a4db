/*
 * Pairs a country's display name with its ISO three-letter code.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class Country
    {
        public string Iso3AlphaCode { get; set; }
        public string Name { get; set; }
    }
}
