/*
 * One question paired with its answer text, grouped in FaqSection.
 */
namespace LantaVo.Portable.Models.More
{
	public class Faq
	{
		public string Question { get; set; }
		public string Answer { get; set; }
	}
}
