/*
 * Pairs an app version string with a title and a body text.
 */
using System;

namespace LantaVo.Portable.Models.Onboarding
{
	public class AppVersionInfo
	{
		public string Version { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
	}
}
