/*
 * Pairs a version string with a title and a body text.
 */
namespace LantaVo.Portable.Models.Onboarding
{
    public class AppVersionInfoDto
    {
        public string Version { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
    }
}
