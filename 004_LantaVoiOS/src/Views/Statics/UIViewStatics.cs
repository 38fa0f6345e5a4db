namespace LantaVo.iOS.Views.Statics
{
    /// <summary>
    /// Home of shared view values for the onboarding cards; the views that import it use none of
    /// its members yet.
    /// </summary>
    public static class UIViewStatics
    {
    }
}
