/*
 * A custom view-controller transition that fades and zooms the incoming view in over the outgoing
 * one. A coloured backdrop sits behind both views for the duration, and the incoming view is
 * resized to cover hidden bars. The completion block restores both views and tells UIKit whether
 * the transition finished.
 */
using CoreGraphics;
using Foundation;
using System;
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
	public class AlphaZoomAnimationController : NSObject, IAlphaZoomAnimationController
    {

        const double SLIDE_TRANSITION_TIME = 0.3;

        public bool IsPositiveAnimation { get; set; }

        public double TransitionTime { get; set; } = SLIDE_TRANSITION_TIME;

        public UIColor ContainerBackgroundColor { get; set; } = UIColor.Black;

        public void AnimateTransition(IUIViewControllerContextTransitioning transitionContext)
        {
            var fromView = transitionContext.GetViewControllerForKey(UITransitionContext.FromViewControllerKey)?.View;

            var toView = transitionContext.GetViewControllerForKey(UITransitionContext.ToViewControllerKey)?.View;
            var container = transitionContext.ContainerView;

            // At index 0 the backdrop sits behind every other container view and stretches with
            // it, showing through while both views are partly transparent.
            var bgView = new UIView(container.Bounds);
            bgView.AutoresizingMask = UIViewAutoresizing.FlexibleWidth | UIViewAutoresizing.FlexibleHeight;
            bgView.BackgroundColor = ContainerBackgroundColor;
            container.InsertSubview(bgView, 0);

            container.AddSubview(toView);
            var frame = toView.Frame;

            double nativeBarSize = 0d;
            double bottomBarSize = frame.Height;

            // When the destination's navigation bar is hidden, the frame moves up to y 0 and grows
            // by the old offset: y 64 with height 603 becomes y 0 with height 667.
            if (transitionContext.GetViewControllerForKey(UITransitionContext.ToViewControllerKey).NavigationController?.NavigationBar?.Hidden ?? false)
            {
                nativeBarSize = -frame.Y;
                bottomBarSize += frame.Y;
            }

            // The source's tab bar height is added so the view also covers that area; with a
            // 49-point bar, a height of 667 becomes 716.
            if (transitionContext.GetViewControllerForKey(UITransitionContext.FromViewControllerKey).TabBarController?.TabBar != null)
            {
                var tabBar = transitionContext.GetViewControllerForKey(UITransitionContext.FromViewControllerKey).TabBarController?.TabBar;
                bottomBarSize += tabBar.Frame.Height;
            }

            toView.Frame = new CGRect(frame.X, frame.Y + nativeBarSize, frame.Width, bottomBarSize);

            // Starts nearly transparent at 110% scale so it appears to settle into place.
            toView.Alpha = 0.1f;
            toView.Transform = CGAffineTransform.MakeScale(1.1f, 1.1f);

            UIView.Animate(
                TransitionDuration(transitionContext),
                0,
                UIViewAnimationOptions.CurveEaseOut,
                new Action(() => {
                    toView.Transform = CGAffineTransform.MakeScale(1, 1);

                    fromView.Transform = CGAffineTransform.MakeIdentity();
                    fromView.Alpha = 0.1f;

                    toView.Alpha = 1.0f;
                }),
                new Action(() => {
                    // Both views return to identity and full opacity so either can be shown again;
                    // CompleteTransition gets false when the transition was cancelled.
                    toView.Transform = CGAffineTransform.MakeIdentity();
                    fromView.Transform = CGAffineTransform.MakeIdentity();
                    fromView.Alpha = 1.0f;
                    toView.Alpha = 1.0f;
                    bgView.RemoveFromSuperview();

                    transitionContext.CompleteTransition(!transitionContext.TransitionWasCancelled);
                })
            );
        }

        public double TransitionDuration(IUIViewControllerContextTransitioning transitionContext)
        {
            return TransitionTime;
        }
    }
}
