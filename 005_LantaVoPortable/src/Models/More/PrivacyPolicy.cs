/*
 * One privacy policy block, made of a headline and its body text.
 */
namespace LantaVo.Portable.Models.More
{
	public class PrivacyPolicy
	{
		public string Headline { get; set; }
		public string Text { get; set; }
	}
}
