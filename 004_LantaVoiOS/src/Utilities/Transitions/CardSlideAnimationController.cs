/*
 * A custom view-controller transition with two branches. In the positive branch, the current view
 * slides off while the next one grows into place behind it. Otherwise, the next view slides in
 * over the current one while that one shrinks and fades. IsPositiveAnimation picks the branch and
 * HorizontalOrientation the slide axis; both are read when AnimateTransition runs, so they must be
 * set beforehand. Both branches end by resetting transforms, removing the backdrop and telling
 * UIKit whether the transition completed.
 */
using CoreGraphics;
using Foundation;
using System;
using System.Runtime.InteropServices;
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
    public class CardSlideAnimationController : NSObject, ICardSlideAnimationController
    {

        const double SLIDE_TRANSITION_TIME = 0.35;
        /// <summary>
        /// The fraction by which the background card shrinks: scale 1 - 0.33 = 0.67.
        /// </summary>
        const double SLIDE_SCALE_CHANGE_PCT = 0.33;

        public bool IsPositiveAnimation { get; set; }

        public double TransitionTime { get; set; } = SLIDE_TRANSITION_TIME;

        public bool HorizontalOrientation { get; set; } = true;

        public UIColor ContainerBackgroundColor { get; set; } = UIColor.Black;

        public void AnimateTransition(IUIViewControllerContextTransitioning transitionContext)
        {
            var fromView = transitionContext.GetViewControllerForKey(UITransitionContext.FromViewControllerKey)?.View;

            var toView = transitionContext.GetViewControllerForKey(UITransitionContext.ToViewControllerKey)?.View;
            var container = transitionContext.ContainerView;

            var bgView = new UIView(container.Bounds);
            bgView.AutoresizingMask = UIViewAutoresizing.FlexibleWidth | UIViewAutoresizing.FlexibleHeight;
            bgView.BackgroundColor = ContainerBackgroundColor;
            // At index 0 the backdrop stays behind both views and shows around the scaled card.
            container.InsertSubview(bgView, 0);

            if (IsPositiveAnimation)
            {
                // Placed below the outgoing view so that view can slide away and reveal it.
                container.InsertSubviewBelow(toView, fromView);

                toView.Frame = container.Frame;
                // Starts at 67% size and 10% opacity, then grows to full size while the outgoing
                // view moves a full container width left, or a full height down when vertical.
                toView.Transform = CGAffineTransform.MakeScale((NFloat)(1 - SLIDE_SCALE_CHANGE_PCT), (NFloat)(1 - SLIDE_SCALE_CHANGE_PCT));
                toView.Alpha = 0.1f;

                UIView.Animate(
                    TransitionDuration(transitionContext),
                    0,
                    UIViewAnimationOptions.CurveEaseOut,
                    new Action(() => {
                        toView.Transform = CGAffineTransform.MakeIdentity();
                        toView.Alpha = 1.0f;
                        if (HorizontalOrientation)
                        {
                            fromView.Transform = CGAffineTransform.MakeTranslation(-container.Bounds.Size.Width, 0);
                        }
                        else
                        {
                            fromView.Transform = CGAffineTransform.MakeTranslation(0, container.Bounds.Size.Height);
                        }
                    }),
                    new Action(() => {
                        toView.Transform = CGAffineTransform.MakeIdentity();
                        fromView.Transform = CGAffineTransform.MakeIdentity();
                        bgView.RemoveFromSuperview();
                        transitionContext.CompleteTransition(!transitionContext.TransitionWasCancelled);
                    })
                );
            }
            else
            {
                // Added on top so it slides over the outgoing view, starting one container width
                // to the left when horizontal.
                container.AddSubview(toView);
                toView.Frame = container.Frame;
                if (HorizontalOrientation)
                {
                    toView.Transform = CGAffineTransform.MakeTranslation(-container.Bounds.Size.Width, 0);
                }
                else
                {
                    toView.Transform = CGAffineTransform.MakeTranslation(0, container.Bounds.Size.Width);
                }

                UIView.Animate(
                    TransitionDuration(transitionContext),
                    0,
                    UIViewAnimationOptions.CurveEaseOut,
                    new Action(() => {
                        toView.Transform = CGAffineTransform.MakeIdentity();
                        // The outgoing view shrinks to 67% and fades to 10%, the reverse of the
                        // positive branch.
                        fromView.Transform = CGAffineTransform.MakeScale((NFloat)(1 - SLIDE_SCALE_CHANGE_PCT), (NFloat)(1 - SLIDE_SCALE_CHANGE_PCT));
                        fromView.Alpha = 0.1f;
                    }),
                    new Action(() => {
                        toView.Transform = CGAffineTransform.MakeIdentity();
                        fromView.Transform = CGAffineTransform.MakeIdentity();
                        // Alpha is restored here because the outgoing view faded; in the positive
                        // branch only the incoming view faded, and it already ends at full
                        // opacity.
                        fromView.Alpha = 1.0f;
                        bgView.RemoveFromSuperview();
                        transitionContext.CompleteTransition(!transitionContext.TransitionWasCancelled);
                    })
                );
            }
        }

        public double TransitionDuration(IUIViewControllerContextTransitioning transitionContext)
        {
            return TransitionTime;
        }
    }
}
