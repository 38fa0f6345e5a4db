namespace LantaVo.iOS.Utilities.Extensions
{
    /// <summary>
    /// Home of control helpers; the fluent control setters (WithEnabled, WithTitle, …) are in
    /// UIViewExtensions. The screen that imports it uses none of its members yet.
    /// </summary>
    public static class UIControlExtensions
    {
    }
}
