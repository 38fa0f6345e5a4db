namespace LantaVo.iOS.Statics
{
    public static class Enums
    {
        /// <summary>
        /// Sections of the "more" menu, in the order the menu adds them.
        /// </summary>
        public enum MoreSections
        {
            LantaVoInformation,
            Support,
            Social,
            Version
        }
    }
}
