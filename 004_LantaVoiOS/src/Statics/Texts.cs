namespace LantaVo.iOS.Statics
{
    /// <summary>
    /// Home of fixed, untranslated texts; translated texts come from IResourceService. The screen
    /// that imports it uses none of its members yet.
    /// </summary>
    public static class Texts
    {
    }
}
