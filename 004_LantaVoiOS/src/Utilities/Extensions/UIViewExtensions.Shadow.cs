using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static partial class UIViewExtensions
    {
        /// <summary>
        /// Takes off the shadow a button style (e.g. AddDefaultShadow) gives the view.
        /// </summary>
        public static T WithoutShadow<T>(this T view) where T : UIView
        {
            view.Layer.ShadowOpacity = 0f;
            return view;
        }
    }
}
