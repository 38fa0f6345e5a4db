/*
 * A named group of Faq entries, with FAQSection holding the section name.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.More
{
	public class FaqSection
	{
		public string FAQSection { get; set; }
		public List<Faq> FAQs { get; set; }
	}
}
