/*
 * Extension method that turns a color resource id into a Color, using the given context or, if
 * none is given, the current activity.
 */
namespace LantaVo.Droid.Utils
{
    using System;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using LantaVo.Droid.Activities;

    public static class ResourceExtensions
    {
        public static Color GetColor(this int resourceId, Context parentContext = null)
        {
            var context = parentContext ?? ActivityBase.CurrentActivity;
            try
            {
                // Above API 22 the themed overload is used, and older versions use the one without
                // a theme.
                return (int)Build.VERSION.SdkInt > 22 ? context.Resources.GetColor(resourceId, context.Theme) : context.Resources.GetColor(resourceId);
            }
            catch (Exception)
            {
                // Any failure, including having no context, returns a fixed fallback color instead
                // of throwing.
                return new Android.Graphics.Color(255, 0, 255, 255);
            }
        }
    }
}
