/*
 * Wraps the single language code of a traveller's preferred language.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class PreferredLanguage
    {
        public string Code { get; set; }
    }
}
