/*
 * Holds one loyalty card number. Traveller formats the first card only.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class LoyaltyCard
    {
        public string Number { get; set; }
    }
}
