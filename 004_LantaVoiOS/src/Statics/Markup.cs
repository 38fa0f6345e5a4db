namespace LantaVo.iOS.Statics
{
    /// <summary>
    /// Home of shared markup helpers for screens built in code; the screens that import it use
    /// none of its members yet.
    /// </summary>
    public static class Markup
    {
    }
}
