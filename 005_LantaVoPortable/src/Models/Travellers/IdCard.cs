/*
 * Holds an identity card number with the country that issued it.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class IdCard
    {
        public string Number { get; set; }

        public CountryOfIssue CountryOfIssue { get; set; }
    }
}
