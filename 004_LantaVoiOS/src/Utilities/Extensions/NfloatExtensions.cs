/*
 * Converts a size in points to device pixels with the main screen's scale factor; 10 points on a
 * 2x screen give 20 pixels.
 */
using ObjCRuntime;
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class NfloatExtensions
    {
        public static nfloat PointsToPixels(this nfloat points)
        {
            if (UIScreen.MainScreen.RespondsToSelector(new Selector("scale")))
            {
                return points * UIScreen.MainScreen.Scale;
            }
            else
            {
                return points;
            }
        }
    }
}
