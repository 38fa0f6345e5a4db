using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static partial class UIViewExtensions
    {
        /// <summary>
        /// Adds a recogniser the caller made itself (e.g. a double tap), and turns on user interaction.
        /// </summary>
        public static T WithTapGuestureRecognizer<T>(this T view, UIGestureRecognizer gestureRecognizer) where T : UIView
        {
            view.UserInteractionEnabled = true;
            view.AddGestureRecognizer(gestureRecognizer);
            return view;
        }
    }
}
