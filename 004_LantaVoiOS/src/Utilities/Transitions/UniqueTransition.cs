/*
 * A key that describes one transition by its action and its source and destination view-controller
 * types, used by the transitions registry. Its hash is the string hash of the two type full names
 * and the action name joined together. The native hash and equality use the same fields, so
 * Objective-C collections treat equal keys alike.
 */
using Foundation;
using System;
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
	public class UniqueTransition : NSObject, IUniqueTransition
    {
        public TransitionAction TransitionAction { get; set; }
        public Type FromViewControllerType { get; set; }
        public Type ToViewControllerType { get; set; }

        public UniqueTransition() { }

        public UniqueTransition(TransitionAction action, Type fromViewController, Type toViewController)
        {
            TransitionAction = action;
            FromViewControllerType = fromViewController;
            ToViewControllerType = toViewController;
        }

        /// <summary>
        /// Uses the runtime types of the given objects, so both must be non-null.
        /// </summary>
        public UniqueTransition(TransitionAction action, Object fromViewController, Object toViewController) : this(action, fromViewController.GetType(), toViewController.GetType())
        { }

        public void SetFromViewControllerClass(Type type)
        {
            FromViewControllerType = type;
        }

        public void SetFromViewControllerClass<T>() where T : UIViewController
        {
            FromViewControllerType = typeof(T);
        }

        public void SetToViewControllerClass(Type type)
        {
            ToViewControllerType = type;
        }

        public void SetToViewControllerClass<T>() where T : UIViewController
        {
            ToViewControllerType = typeof(T);
        }

        /// <summary>
        /// Returns a new key with the same fields, which hashes and compares equal to this one.
        /// </summary>
        public NSObject Copy(NSZone zone)
		{
            return new UniqueTransition(TransitionAction, FromViewControllerType, ToViewControllerType);
		}
        
		public override nuint GetNativeHash()
		{
            return (nuint)GetHashCode();
        }

        public override int GetHashCode()
		{
			var fromValue = FromViewControllerType?.FullName;
			var toValue = ToViewControllerType?.FullName;
			var actionValue = TransitionAction.ToString();
			
			// A null type contributes an empty string, so a key with no destination hashes the
			// source name plus the action, for example App.HomeVC and Push give App.HomeVCPush.
			var tuple = $"{fromValue}{toValue}{actionValue}";
			return tuple.GetHashCode();
		}

        public override bool IsEqual(NSObject anObject)
        {
            var unique = anObject as UniqueTransition;
            if (unique == null)
            {
                return false;
            }

            // Actions match only when their values are the same, which agrees with the hash.
            return (unique.TransitionAction == TransitionAction)
                && (unique.FromViewControllerType == FromViewControllerType)
                && (unique.ToViewControllerType == ToViewControllerType);
        }
    }
}
