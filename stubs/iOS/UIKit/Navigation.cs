// Stands in for Xamarin.iOS UIKit navigation: UINavigationController (a stack of controllers), UINavigationBar,
// UINavigationItem, UIBarButtonItem, UITabBarController, UITabBar, UITabBarItem and the transition protocols.
// Pushing or popping changes the stack at once and runs the controllers' appearance calls once the call has returned,
// when the navigation controller is on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public enum UIBarPosition : long { Any, Bottom, Top, TopAttached }

    public partial class UIBarItem : NSObject, IUIAccessibilityIdentification
    {
        public virtual string AccessibilityIdentifier { get; set; }

        public virtual string Title { get; set; }
        public virtual UIImage Image { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual nint Tag { get; set; }
    }

    public partial class UIBarButtonItem : UIBarItem
    {
        public UIBarButtonItem() { }

        public UIBarButtonItem(UIImage image, UIBarButtonItemStyle style, EventHandler handler)
        {
            Image = image;
            Style = style;
            if (handler != null) Clicked += handler;
        }

        public UIBarButtonItem(string title, UIBarButtonItemStyle style, EventHandler handler)
        {
            Title = title;
            Style = style;
            if (handler != null) Clicked += handler;
        }

        public UIBarButtonItem(UIBarButtonSystemItem systemItem, EventHandler handler)
        {
            SystemItem = systemItem;
            if (handler != null) Clicked += handler;
        }

        public UIBarButtonItem(UIView customView)
        {
            CustomView = customView;
        }

        public UIBarButtonItemStyle Style { get; set; }
        public UIBarButtonSystemItem? SystemItem { get; }
        public virtual UIView CustomView { get; set; }
        public virtual UIColor TintColor { get; set; }

        public event EventHandler Clicked;

        // A tap on the item, delivered by the stand-in host.
        public void Tap() => Clicked?.Invoke(this, EventArgs.Empty);
    }

    public partial class UINavigationItem : NSObject
    {
        public UINavigationItem() { }
        public UINavigationItem(string title) { Title = title; }

        public virtual string Title { get; set; }
        public virtual UIView TitleView { get; set; }
        public virtual string BackButtonTitle { get; set; }
        public virtual UIBarButtonItem BackBarButtonItem { get; set; }
        public virtual bool HidesBackButton { get; set; }
        public virtual UIBarButtonItem LeftBarButtonItem { get => LeftBarButtonItems?.FirstOrDefault(); set => LeftBarButtonItems = value == null ? null : new[] { value }; }
        public virtual UIBarButtonItem RightBarButtonItem { get => RightBarButtonItems?.FirstOrDefault(); set => RightBarButtonItems = value == null ? null : new[] { value }; }
        public virtual UIBarButtonItem[] LeftBarButtonItems { get; set; }
        public virtual UIBarButtonItem[] RightBarButtonItems { get; set; }

        public virtual void SetHidesBackButton(bool hides, bool animated) => HidesBackButton = hides;
        public virtual void SetLeftBarButtonItem(UIBarButtonItem item, bool animated) => LeftBarButtonItem = item;
        public virtual void SetRightBarButtonItem(UIBarButtonItem item, bool animated) => RightBarButtonItem = item;
        public virtual void SetLeftBarButtonItems(UIBarButtonItem[] items, bool animated) => LeftBarButtonItems = items;
        public virtual void SetRightBarButtonItems(UIBarButtonItem[] items, bool animated) => RightBarButtonItems = items;
    }

    public partial class UINavigationBar : UIView
    {
        public UINavigationBar() : base(new CGRect(0, 0, 390, 44)) { }
        public UINavigationBar(CGRect frame) : base(frame) { }

        internal UINavigationController Owner { get; set; }

        public virtual UIColor BarTintColor { get; set; }
        public virtual bool Translucent { get; set; } = true;
        public virtual UIStringAttributes TitleTextAttributes { get; set; }
        public virtual UIImage ShadowImage { get; set; }
        public virtual UIImage BackgroundImage { get; private set; }
        public virtual UINavigationItem TopItem => Owner?.TopViewController?.NavigationItem;
        public virtual UINavigationItem[] Items => Owner?.ViewControllers.Select(c => c.NavigationItem).ToArray() ?? Array.Empty<UINavigationItem>();

        public virtual void SetBackgroundImage(UIImage backgroundImage, UIBarMetrics barMetrics) => BackgroundImage = backgroundImage;

        public static UINavigationBarAppearance Appearance { get; } = new UINavigationBarAppearance(Class.GetHandle("UINavigationBar"));

        public class UINavigationBarAppearance : UIViewAppearance
        {
            internal UINavigationBarAppearance(NativeHandle handle) : base(handle) { }

            public virtual UIColor BarTintColor { get; set; }
            public virtual UITextAttributes TitleTextAttributes { get; private set; }

            public virtual void SetTitleTextAttributes(UITextAttributes attributes) => TitleTextAttributes = attributes;
        }
    }

    public partial class UINavigationControllerDelegate : NSObject
    {
        public virtual IUIViewControllerAnimatedTransitioning GetAnimationControllerForOperation(UINavigationController navigationController,
            UINavigationControllerOperation operation, UIViewController fromViewController, UIViewController toViewController) => null;
    }

    public partial class UINavigationController : UIViewController
    {
        readonly List<UIViewController> _stack = new List<UIViewController>();
        readonly List<UIViewController> _leaving = new List<UIViewController>();
        UIViewController _shown;
        bool _transitionPending;

        public UINavigationController()
        {
            NavigationBar = new UINavigationBar { Owner = this };
        }

        public UINavigationController(UIViewController rootViewController) : this()
        {
            Attach(rootViewController);
        }

        /// <summary>
        /// Both types are ignored and a plain UINavigationBar is made; UIKit builds the navigation
        /// bar and toolbar from the given classes.
        /// </summary>
        public UINavigationController(Type navigationBarType, Type toolbarType) : this() { }
        protected UINavigationController(NSObjectFlag t) : base(t) { NavigationBar = new UINavigationBar { Owner = this }; }
        protected internal UINavigationController(NativeHandle handle) : base(handle) { NavigationBar = new UINavigationBar { Owner = this }; }

        public virtual UINavigationBar NavigationBar { get; }
        public virtual NSObject WeakDelegate { get; set; }
        public virtual UINavigationControllerDelegate Delegate { get => WeakDelegate as UINavigationControllerDelegate; set => WeakDelegate = value; }
        public virtual bool NavigationBarHidden { get => NavigationBar.Hidden; set => NavigationBar.Hidden = value; }

        public virtual UIViewController TopViewController => _stack.LastOrDefault();
        public virtual UIViewController VisibleViewController => PresentedViewController ?? TopViewController;

        public virtual UIViewController[] ViewControllers
        {
            get => _stack.ToArray();
            set => SetViewControllers(value, false);
        }

        void Attach(UIViewController controller)
        {
            controller.RemoveFromParentViewController();
            controller.ParentViewController = this;
            _stack.Add(controller);
        }

        // A controller that leaves the stack keeps its navigation controller until it has disappeared (Transition).
        void Detach(UIViewController controller)
        {
            _stack.Remove(controller);
            _leaving.Add(controller);
        }

        public virtual void SetNavigationBarHidden(bool hidden, bool animated) => NavigationBar.Hidden = hidden;

        /// <summary>
        /// The controller is not checked against the stack here; UIKit throws when the same
        /// controller instance is pushed while it is already on the stack.
        /// </summary>
        public virtual void PushViewController(UIViewController viewController, bool animated)
        {
            Attach(viewController);
            Transition();
        }

        public virtual UIViewController PopViewController(bool animated)
        {
            if (_stack.Count < 2)
                return null;
            var from = TopViewController;
            Detach(from);
            Transition();
            return from;
        }

        public virtual UIViewController[] PopToViewController(UIViewController viewController, bool animated)
        {
            var index = _stack.IndexOf(viewController);
            // A controller that is not on the stack gives null here with nothing popped; UIKit
            // throws when asked to pop to a controller it does not hold.
            if (index < 0)
                return null;
            var popped = _stack.Skip(index + 1).ToArray();
            foreach (var controller in popped)
                Detach(controller);
            Transition();
            return popped;
        }

        public virtual UIViewController[] PopToRootViewController(bool animated)
            => _stack.Count == 0 ? null : PopToViewController(_stack[0], animated);

        public virtual void SetViewControllers(UIViewController[] controllers, bool animated)
        {
            foreach (var controller in _stack.ToArray())
                Detach(controller);
            foreach (var controller in controllers ?? Array.Empty<UIViewController>())
                Attach(controller);
            Transition();
        }

        // The stack changes at once; what is on screen follows once the call has returned (on a later turn of the main
        // thread, as UIKit's deferred transition does): the controller shown disappears, then the new top appears. The
        // controllers that left keep their navigation controller until then.
        void Transition()
        {
            if (_transitionPending)
                return;
            _transitionPending = true;
            // Only this deferred step runs here: the animated flags are ignored and the delegate
            // is never asked for an animation controller, whereas UIKit asks the delegate for one
            // on an animated push or pop and animates the change.
            MainThreadContext.Later(() =>
            {
                _transitionPending = false;
                var top = TopViewController;
                if (top != _shown && IsOnScreen)
                {
                    _shown?.Disappear();
                    _shown = top;
                    top?.Appear();
                }
                foreach (var controller in _leaving)
                    if (!_stack.Contains(controller) && controller.ParentViewController == this)
                        controller.ParentViewController = null;
                _leaving.Clear();
            });
        }

        public override UIViewController[] ChildViewControllers => _stack.ToArray();

        internal override void Appear()
        {
            base.Appear();
            _shown = TopViewController;
            _shown?.Appear();
        }

        internal override void Disappear()
        {
            _shown?.Disappear();
            base.Disappear();
        }
    }

    public partial class UITabBarItem : UIBarItem
    {
        public UITabBarItem() { }
        public UITabBarItem(string title, UIImage image, nint tag) { Title = title; Image = image; Tag = tag; }
        public UITabBarItem(string title, UIImage image, UIImage selectedImage) { Title = title; Image = image; SelectedImage = selectedImage; }

        public virtual UIImage SelectedImage { get; set; }
        public virtual string BadgeValue { get; set; }
        public virtual UIOffset TitlePositionAdjustment { get; set; }
        public virtual UIEdgeInsets ImageInsets { get; set; }
    }

    public partial class UITabBar : UIView
    {
        internal UITabBarController Owner { get; set; }

        public virtual bool Translucent { get; set; } = true;
        public virtual UIColor BarTintColor { get; set; }
        public virtual UIColor UnselectedItemTintColor { get; set; }
        public virtual UITabBarItem[] Items => Owner?.ViewControllers?.Select(c => c.TabBarItem).ToArray() ?? Array.Empty<UITabBarItem>();
        public virtual UITabBarItem SelectedItem => Owner?.SelectedViewController?.TabBarItem;
    }

    public partial class UITabBarControllerDelegate : NSObject
    {
        public virtual bool ShouldSelectViewController(UITabBarController tabBarController, UIViewController viewController) => true;
        public virtual void ViewControllerSelected(UITabBarController tabBarController, UIViewController viewController) { }
    }

    public partial class UITabBarController : UIViewController
    {
        UIViewController[] _controllers = Array.Empty<UIViewController>();
        nint _selectedIndex;

        public UITabBarController()
        {
            TabBar = new UITabBar { Owner = this };
        }

        protected UITabBarController(NSObjectFlag t) : base(t) { TabBar = new UITabBar { Owner = this }; }
        protected internal UITabBarController(NativeHandle handle) : base(handle) { TabBar = new UITabBar { Owner = this }; }

        public virtual UITabBar TabBar { get; }
        public virtual NSObject WeakDelegate { get; set; }
        public virtual UITabBarControllerDelegate Delegate { get => WeakDelegate as UITabBarControllerDelegate; set => WeakDelegate = value; }

        public event EventHandler<UITabBarSelectionEventArgs> ViewControllerSelected;

        public Func<UITabBarController, UIViewController, bool> ShouldSelectViewController { get; set; }

        public virtual UIViewController[] ViewControllers
        {
            get => _controllers;
            set => SetViewControllers(value, false);
        }

        public virtual void SetViewControllers(UIViewController[] viewControllers, bool animated)
        {
            foreach (var controller in _controllers)
                controller.ParentViewController = null;
            _controllers = viewControllers ?? Array.Empty<UIViewController>();
            foreach (var controller in _controllers)
                controller.ParentViewController = this;
            // No disappear or appear calls run here even while the tab bar controller is on
            // screen; UIKit takes the old selected controller off screen and shows the newly
            // selected one.
            _selectedIndex = 0;
        }

        public override UIViewController[] ChildViewControllers => _controllers;

        public virtual nint SelectedIndex
        {
            get => _selectedIndex;
            set => SelectedViewController = value >= 0 && value < _controllers.Length ? _controllers[value] : null;
        }

        public virtual UIViewController SelectedViewController
        {
            get => _controllers.Length == 0 ? null : _controllers[Math.Min(_selectedIndex, _controllers.Length - 1)];
            set
            {
                var index = Array.IndexOf(_controllers, value);
                if (index < 0)
                    return;
                var from = SelectedViewController;
                _selectedIndex = index;
                if (from != value && IsOnScreen)
                {
                    from?.Disappear();
                    value.Appear();
                }
            }
        }

        // A tap on a tab, delivered by the stand-in host: the delegate may refuse it, then the tab is selected.
        public virtual void Select(UIViewController viewController)
        {
            if (Delegate?.ShouldSelectViewController(this, viewController) == false || ShouldSelectViewController?.Invoke(this, viewController) == false)
                return;
            SelectedViewController = viewController;
            Delegate?.ViewControllerSelected(this, viewController);
            ViewControllerSelected?.Invoke(this, new UITabBarSelectionEventArgs(viewController));
        }

        internal override void Appear()
        {
            base.Appear();
            SelectedViewController?.Appear();
        }

        internal override void Disappear()
        {
            SelectedViewController?.Disappear();
            base.Disappear();
        }
    }

    public class UITabBarSelectionEventArgs : EventArgs
    {
        public UITabBarSelectionEventArgs(UIViewController viewController) { ViewController = viewController; }
        public UIViewController ViewController { get; }
    }

    public interface IUIViewControllerContextTransitioning : INativeObject
    {
        UIView ContainerView { get; }
        bool TransitionWasCancelled { get; }
        UIViewController GetViewControllerForKey(NSString uITransitionContextToViewControllerKey);
        void CompleteTransition(bool didComplete);
    }

    public interface IUIViewControllerAnimatedTransitioning : INativeObject
    {
        double TransitionDuration(IUIViewControllerContextTransitioning transitionContext);
        void AnimateTransition(IUIViewControllerContextTransitioning transitionContext);
    }

    public static class UITransitionContext
    {
        public static readonly NSString FromViewControllerKey = new NSString("UITransitionContextFromViewControllerKey");
        public static readonly NSString ToViewControllerKey = new NSString("UITransitionContextToViewControllerKey");
    }
}
