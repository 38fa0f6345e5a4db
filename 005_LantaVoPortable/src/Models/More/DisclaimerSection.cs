/*
 * One disclaimer block, made of a headline and its body text.
 */
namespace LantaVo.Portable.Models.More
{
	public class DisclaimerSection
	{
		public string Headline { get; set; }
		public string Text { get; set; }
	}
}
