/*
 * Holds a telephone dialing code with its display name.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class DialingCode
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
