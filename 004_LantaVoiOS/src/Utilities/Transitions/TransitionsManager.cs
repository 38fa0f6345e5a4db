/*
 * Chooses the animation controller for push, pop, present and dismiss transitions from a registry
 * keyed by action and view-controller types. Registrations are stored under the hash of a
 * UniqueTransition. Each UIKit callback builds the same kind of key from the live controllers,
 * tries looser keys with a null source or destination type, and finally falls back to a default
 * controller. A separate table of direction overrides can then force the IsPositiveAnimation flag
 * on the chosen controller. Because controllers are shared objects, that flag stays set for later
 * transitions until it is changed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
	public class TransitionsManager : NSObject
    {
        const int MAX_TRANSITION_ACTION_VALUE = 5;

        static TransitionsManager _sharedInstance;

        public static TransitionsManager Shared
        {
            get
            {
                // Created on first access and reused after that.
                return _sharedInstance ?? (_sharedInstance = new TransitionsManager());
            }
        }

        /// <summary>
        /// Keys are UniqueTransition hash codes, so two transitions with the same hash share one
        /// entry.
        /// </summary>
        private Dictionary<int, IAnimationController> AnimationControllers { get; } = new Dictionary<int, IAnimationController>();
        /// <summary>
        /// Uses the same keys; a value is acted on only when it is false.
        /// </summary>
        private Dictionary<int, bool> AnimationControllerDirectionOverrides { get; } = new Dictionary<int, bool>();

        public IAnimationController DefaultPushPopAnimationController { get; set; }
        public IAnimationController DefaultPresentDismissAnimationController { get; set; }
        public IAnimationController DefaultTabBarAnimationController { get; set; }

        public UniqueTransition SetAnimationController(IAnimationController animationController, Type fromViewController, TransitionAction action)
        {
            // A null destination type lets the entry match any destination from this source,
            // because the lookups fall back to it.
            return SetAnimationController(animationController, fromViewController, null, action);
        }

        public UniqueTransition SetAnimationController<T>(IAnimationController animationController, TransitionAction action) where T : UIViewController
        {
            return SetAnimationController(animationController, typeof(T), null, action);
        }

        public UniqueTransition SetAnimationController(IAnimationController animationController, Type fromViewControllerType, Type toViewControllerType, TransitionAction action)
        {

            // Combined actions also register each half: Push from source to destination and Pop in
            // reverse, or Present and Dismiss likewise. The combined key itself is then stored too
            // and returned.
            if (action == TransitionAction.PushPop)
            {
                SetAnimationController(animationController, fromViewControllerType, toViewControllerType, TransitionAction.Push);
                SetAnimationController(animationController, toViewControllerType, fromViewControllerType, TransitionAction.Pop);
            }
            else if (action == TransitionAction.PresentDismiss)
            {
                SetAnimationController(animationController, fromViewControllerType, toViewControllerType, TransitionAction.Present);
                SetAnimationController(animationController, toViewControllerType, fromViewControllerType, TransitionAction.Dismiss);
            }

            var transition = new UniqueTransition(action, fromViewControllerType, toViewControllerType);

            // Registering the same action and types again replaces the earlier controller.
            var hashValue = transition.GetHashCode();
            if (AnimationControllers.ContainsKey(hashValue))
            {
                AnimationControllers[hashValue] = animationController;
            }
            else
            {
                AnimationControllers.Add(hashValue, animationController);
            }

            return transition;
        }

        public UniqueTransition SetAnimationController<TFrom, TTo>(IAnimationController animationController, TransitionAction action)
            where TFrom : UIViewController
            where TTo : UIViewController
        {
            return SetAnimationController(animationController, typeof(TFrom), typeof(TTo), action);
        }

        public void OverrideAnimationDirection(bool aOverride, UniqueTransition transition)
        {
            // An override is matched against the last key a lookup tried, so for a fallback match
            // it must be registered with the loosened transition.
            var hashValue = transition.GetHashCode();
            if (AnimationControllerDirectionOverrides.ContainsKey(hashValue))
            {
                AnimationControllerDirectionOverrides[hashValue] = aOverride;
            }
            else
            {
                AnimationControllerDirectionOverrides.Add(hashValue, aOverride);
            }
        }

        /// <summary>
        /// These are the selectors of UIKit's transitioning and navigation-controller delegates, so
        /// UIKit calls these methods when this object is set as that delegate.
        /// </summary>
        [Export("animationControllerForPresentedController:presentingController:sourceController:")]
        public IUIViewControllerAnimatedTransitioning GetAnimationControllerForPresentedController(UIViewController presented, UIViewController presenting, UIViewController source)
        {
            // Lookup order: source and presented types, then the source type alone, then the
            // default present/dismiss controller. The presenting controller is not part of the
            // key.
            var transition = new UniqueTransition(TransitionAction.Present, source, presented);

            IAnimationController animationController = null;
            if (!AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController))
            {
                transition.ToViewControllerType = null;
                AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);
            }

            if (animationController == null)
            {
                animationController = DefaultPresentDismissAnimationController;
            }

            // An override stored as false makes the presentation run in the positive direction;
            // true or no override leaves the flag as it was.
            if (animationController != null
                && AnimationControllerDirectionOverrides.ContainsKey(transition.GetHashCode())
                && !AnimationControllerDirectionOverrides[transition.GetHashCode()]
            )
            {
                animationController.IsPositiveAnimation = true;
            }

            return animationController;
        }

        [Export("animationControllerForDismissedController:")]
        public IUIViewControllerAnimatedTransitioning GetAnimationControllerForDismissedController(UIViewController dismissed)
        {
            var transition = new UniqueTransition(TransitionAction.Dismiss, dismissed, null);

            IAnimationController animationController = null;

            // When a navigation controller presented the dismissed one, its last child is the
            // screen being returned to. Keys are tried as dismissed-to-that-child, then dismissed
            // alone, then that child with any source.
            var presentingController = dismissed.PresentingViewController;
            if (presentingController is UINavigationController)
            {
                var previousViewController = presentingController.ChildViewControllers.Last();
                if (previousViewController != null)
                {
                    transition.ToViewControllerType = previousViewController.GetType();
                    AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);

                    if (animationController == null)
                    {
                        transition.ToViewControllerType = null;
                        AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);
                    }

                    if (animationController == null)
                    {
                        transition.ToViewControllerType = previousViewController.GetType();
                        transition.FromViewControllerType = null;
                        AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);
                    }
                }
            }

            // If none of those matched, or no navigation controller presented it, the dismissed
            // type alone is tried, then the default controller.
            if (animationController == null)
            {
                transition.ToViewControllerType = null;
                transition.FromViewControllerType = dismissed.GetType();
                AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);
            }

            if (animationController == null)
            {
                animationController = DefaultPresentDismissAnimationController;
            }

            // Here a false override makes the dismissal run in the negative direction.
            if (animationController != null
                && AnimationControllerDirectionOverrides.ContainsKey(transition.GetHashCode())
                && !AnimationControllerDirectionOverrides[transition.GetHashCode()]
            )
            {
                animationController.IsPositiveAnimation = false;
            }

            return animationController;
        }

        [Export("navigationController:animationControllerForOperation:fromViewController:toViewController:")]
        public IUIViewControllerAnimatedTransitioning GetAnimationControllerForOperation(UINavigationController navigationController, UINavigationControllerOperation operation, UIViewController fromVC, UIViewController toVC)
        {
            // Every operation other than Push is treated as Pop.
            var transition = new UniqueTransition(operation == UINavigationControllerOperation.Push ? TransitionAction.Push : TransitionAction.Pop, fromVC, toVC);

            IAnimationController animationController = null;
            // Lookup order: source to destination, source alone, destination with any source, then
            // the default push/pop controller. A registration made with a from-only overload is
            // found at the second step.
            if (!AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController))
            {
                transition.ToViewControllerType = null;
                AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);
            }

            if (animationController == null)
            {
                transition.ToViewControllerType = toVC.GetType();
                transition.FromViewControllerType = null;
                AnimationControllers.TryGetValue(transition.GetHashCode(), out animationController);
            }

            if (animationController == null)
            {
                animationController = DefaultPushPopAnimationController;
            }

            // A false override forces Push to the positive direction and Pop to the negative one,
            // changing the chosen controller in place.
            if (AnimationControllerDirectionOverrides.ContainsKey(transition.GetHashCode())
                && !AnimationControllerDirectionOverrides[transition.GetHashCode()]
            )
            {
                if (operation == UINavigationControllerOperation.Push)
                {
                    animationController.IsPositiveAnimation = true;
                }
                else if (operation == UINavigationControllerOperation.Pop)
                {
                    animationController.IsPositiveAnimation = false;
                }
            }

            return animationController;
        }
    }
}
