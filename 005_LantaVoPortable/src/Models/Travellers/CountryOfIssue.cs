/*
 * Holds the code and display name of a country that issues documents.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class CountryOfIssue
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
