/*
 * Headline and text pair used for opening hours and other point details.
 */
namespace LantaVo.Portable.Models.RefundTracker
{
    public class ExtendedInformation
    {
        public string Headline { get; set; }

        public string Text { get; set; }
    }
}
