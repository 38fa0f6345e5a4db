/*
 * Shows a dimmed, semi-transparent overlay over the key window, with a spinner drawn on a rounded
 * gray square. The constructor builds the view tree once. Show attaches the overlay to the key
 * window and starts the spinner. Hide fades it to zero alpha, then detaches it and stops the
 * spinner. Because Show restores the alpha, the same instance can be shown again after Hide.
 */
using CoreGraphics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls
{
    public class LoadingOverlay : UIView
    {
        UIActivityIndicatorView _activitySpinner;
        /// <summary>
        /// Opacity of the whole overlay, spinner included; Show reapplies it after Hide has faded
        /// the view to zero.
        /// </summary>
        float _alpha = 0.3f;

        public LoadingOverlay(CGRect frame, int offset = 0, UIActivityIndicatorViewStyle style = UIActivityIndicatorViewStyle.Medium) : base(frame)
        {
            BackgroundColor = UIColor.Clear;

            Alpha = _alpha;
            Hidden = false;
            AutoresizingMask = UIViewAutoresizing.All;

            var centerX = Frame.Width / 2;
            var centerY = Frame.Height / 2;

            var bottomPadding = 44;

            _activitySpinner = new UIActivityIndicatorView(style);

            _activitySpinner.Color = UIColor.Black;
            // Centred horizontally; vertically the spinner is raised by its own height, then
            // lowered by the padding plus offset, e.g. a frame 800 high with a 20-point spinner
            // and no offset gives y = 400 - 20 + 44 = 424.
            _activitySpinner.Frame = new CGRect(
                                           centerX - (_activitySpinner.Frame.Width / 2),
                                           centerY - _activitySpinner.Frame.Height + bottomPadding + offset,
                                           _activitySpinner.Frame.Width,
                                           _activitySpinner.Frame.Height);

            _activitySpinner.AutoresizingMask = UIViewAutoresizing.All;

            // An origin of -22 (44 halved in integer arithmetic) with the size grown by 44 leaves
            // a 22-point gray margin on each side of the spinner.
            var grayView = new UIView(new CGRect(
                                          -bottomPadding / 2,
                                          -bottomPadding / 2,
                                          _activitySpinner.Frame.Width + bottomPadding,
                                    _activitySpinner.Frame.Height + bottomPadding));
            grayView.BackgroundColor = UIColor.LightGray;
            grayView.Layer.CornerRadius = 10;
            grayView.Layer.MasksToBounds = true;

            // Index 0 puts the gray square behind the spinner's own drawing.
            _activitySpinner.InsertSubview(grayView, 0);
            AddSubview(_activitySpinner);
        }

        public void Show(bool endEditing = true)
        {
            var currentWindow = UIApplication.SharedApplication.KeyWindow;

            if (endEditing)
            {
                currentWindow.EndEditing(true);
            }

            // Alpha is set inside the animation block so that an overlay faded out by Hide fades
            // back in.
            UIView.Animate(0.1, () =>
            {
                currentWindow.AddSubview(this);

                if (_activitySpinner != null)
                {
                    _activitySpinner.StartAnimating();
                }

                Alpha = _alpha;
            }, () => { });
        }

        public void Hide()
        {
            UIView.Animate(0.1, () =>
            {
                Alpha = 0;
            },
           () =>
           {
               // The overlay is detached and the spinner stopped only once the fade has finished,
               // so the fade stays visible.
               RemoveFromSuperview();
               if (_activitySpinner != null)
               {
                   _activitySpinner.StopAnimating();
               }
           });
        }
    }
}
