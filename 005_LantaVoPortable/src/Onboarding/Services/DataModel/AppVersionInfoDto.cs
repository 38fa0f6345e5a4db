namespace LantaVo.Portable.Onboarding.Services.DataModel
{
    /// <summary>
    /// JSON shape of the version notice, mapped by property name.
    /// </summary>
    public class AppVersionInfoDto
    {
        public string Version { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }
    }
}
