// Stands in for Xamarin.iOS UIKit.UIViewController: it makes its view on first use (LoadView, then ViewDidLoad), keeps
// its navigation item, title, parent and presented controller, and runs ViewWillAppear/ViewDidAppear (and the
// disappear pair) when it comes on screen or leaves it: as a window's root, the top of a navigation controller, the
// selected tab, or presented. ViewDidAppear comes once the call that showed it has returned.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public partial class UIPopoverPresentationController : NSObject
    {
        public virtual UIView SourceView { get; set; }
        public virtual CoreGraphics.CGRect SourceRect { get; set; }
        public virtual UIBarButtonItem BarButtonItem { get; set; }
        public virtual UIPopoverArrowDirection PermittedArrowDirections { get; set; } = UIPopoverArrowDirection.Any;
    }

    public partial class UIViewController : UIResponder
    {
        readonly List<UIViewController> _children = new List<UIViewController>();
        UIView _view;
        UINavigationItem _navigationItem;
        UITabBarItem _tabBarItem;
        UIPopoverPresentationController _popover;
        UIViewController _presented;

        public UIViewController()
        {
        }

        public UIViewController(string nibName, NSBundle bundle) : this()
        {
        }

        protected UIViewController(NSObjectFlag t) : base(t)
        {
        }

        protected internal UIViewController(NativeHandle handle) : base(handle)
        {
        }

        public virtual UIView View
        {
            get
            {
                if (_view == null)
                {
                    LoadView();
                    _view ??= new UIView(UIScreen.MainScreen.Bounds);
                    ViewDidLoad();
                }
                return _view;
            }
            set => _view = value;
        }

        public virtual UIView ViewIfLoaded => _view;
        public virtual bool IsViewLoaded => _view != null;
        public virtual string Title { get; set; }
        public virtual UINavigationItem NavigationItem => _navigationItem ??= new UINavigationItem();
        public virtual UITabBarItem TabBarItem { get => _tabBarItem ??= new UITabBarItem(); set => _tabBarItem = value; }
        public virtual bool AutomaticallyAdjustsScrollViewInsets { get; set; } = true;
        public virtual bool HidesBottomBarWhenPushed { get; set; }
        public virtual bool DefinesPresentationContext { get; set; }
        public virtual UIModalPresentationStyle ModalPresentationStyle { get; set; } = UIModalPresentationStyle.Automatic;
        public virtual UIModalTransitionStyle ModalTransitionStyle { get; set; }
        public virtual NSObject WeakTransitioningDelegate { get; set; }
        /// <summary>
        /// Always Portrait here, whatever the device's orientation in UIKit.
        /// </summary>
        public virtual UIInterfaceOrientation InterfaceOrientation => UIInterfaceOrientation.Portrait;
        public virtual UIStatusBarStyle PreferredStatusBarStyle() => UIStatusBarStyle.Default;
        public virtual void SetNeedsStatusBarAppearanceUpdate() { }

        public virtual UIPopoverPresentationController PopoverPresentationController
            => ModalPresentationStyle == UIModalPresentationStyle.Popover ? _popover ??= new UIPopoverPresentationController() : null;

        public virtual UIViewController ParentViewController { get; internal set; }
        // What this controller presented or, for a child, what an ancestor presented (as UIKit answers).
        public virtual UIViewController PresentedViewController => _presented ?? ParentViewController?.PresentedViewController;
        public virtual UIViewController PresentingViewController { get; private set; }
        public virtual bool IsBeingPresented { get; private set; }
        public virtual bool IsBeingDismissed { get; private set; }
        public virtual bool IsMovingToParentViewController { get; private set; }
        public virtual bool IsMovingFromParentViewController { get; private set; }
        public virtual UIViewController[] ChildViewControllers => _children.ToArray();

        public virtual UINavigationController NavigationController
        {
            get
            {
                for (var parent = ParentViewController; parent != null; parent = parent.ParentViewController)
                    if (parent is UINavigationController navigationController)
                        return navigationController;
                return null;
            }
        }

        public virtual UITabBarController TabBarController
        {
            get
            {
                for (var parent = ParentViewController; parent != null; parent = parent.ParentViewController)
                    if (parent is UITabBarController tabBarController)
                        return tabBarController;
                return null;
            }
        }

        internal UIWindow RootOfWindow { get; set; }
        bool _appeared;

        // On screen: the root of the key window, presented by a controller that is, or shown by a parent that is.
        internal bool IsOnScreen
        {
            get
            {
                if (RootOfWindow != null)
                    return true;
                if (PresentingViewController != null)
                    return PresentingViewController.IsOnScreen;
                return ParentViewController != null && ParentViewController.IsOnScreen && ParentViewController.Shows(this);
            }
        }

        internal virtual bool Shows(UIViewController child)
            => this is UINavigationController nav ? nav.TopViewController == child
                : this is UITabBarController tab ? tab.SelectedViewController == child
                : _children.Contains(child);

        internal virtual void Appear()
        {
            if (_appeared)
                return;
            _appeared = true;
            _ = View;
            // The appearance callbacks always get false for animated here, whatever the presenting
            // call was given.
            ViewWillAppear(false);
            // The transition ends after the call that started it (a push, a present): ViewDidAppear comes on a later
            // turn of the main thread, unless the controller has left again.
            void Appeared()
            {
                if (!_appeared)
                    return;
                ViewDidAppear(false);
                CameUp?.Invoke(this);
            }
            MainThreadContext.Later(Appeared);
            _presented?.Appear();
        }

        internal virtual void Disappear()
        {
            if (!_appeared)
                return;
            _presented?.Disappear();
            ViewWillDisappear(false);
            // ViewWillDisappear and ViewDidDisappear run back to back in the same call here, while
            // UIKit sends the second only after the transition ends.
            ViewDidDisappear(false);
            _appeared = false;
        }

        /// <summary>
        /// Does not call WillMoveToParentViewController, which UIKit's addChildViewController calls
        /// with the new parent.
        /// </summary>
        public virtual void AddChildViewController(UIViewController childController)
        {
            childController.RemoveFromParentViewController();
            _children.Add(childController);
            childController.ParentViewController = this;
        }

        /// <summary>
        /// Does not call DidMoveToParentViewController(null), which UIKit's
        /// removeFromParentViewController calls.
        /// </summary>
        public virtual void RemoveFromParentViewController()
        {
            ParentViewController?._children.Remove(this);
            ParentViewController = null;
        }

        public virtual void WillMoveToParentViewController(UIViewController parent) { }
        public virtual void DidMoveToParentViewController(UIViewController parent) { }

        // A child presents from its presentation context, as UIKit does: the nearest ancestor that defines one, else
        // the top-most (a tab's navigation controller presents from the tab bar controller).
        public virtual void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            if (ParentViewController != null && !DefinesPresentationContext)
            {
                ParentViewController.PresentViewController(viewControllerToPresent, animated, completionHandler);
                return;
            }
            if (_presented != null)
                return;
            _presented = viewControllerToPresent;
            viewControllerToPresent.PresentingViewController = this;
            viewControllerToPresent.IsBeingPresented = true;
            if (IsOnScreen)
                viewControllerToPresent.Appear();
            viewControllerToPresent.IsBeingPresented = false;
            // The completion runs at once, before the deferred ViewDidAppear; UIKit calls it once
            // the presentation has finished.
            completionHandler?.Invoke();
        }

        public virtual Task PresentViewControllerAsync(UIViewController viewControllerToPresent, bool animated)
        {
            PresentViewController(viewControllerToPresent, animated, null);
            // Returns an already completed task, so awaiting it does not wait for the presented
            // controller to appear.
            return Task.CompletedTask;
        }

        // Dismisses what this controller (or an ancestor) presented or, if none did, itself from the one that presented it.
        public virtual void DismissViewController(bool animated, Action completionHandler)
        {
            var presenter = PresentedViewController?.PresentingViewController ?? PresentingViewController;
            var presented = presenter?._presented;
            if (presented != null)
            {
                presented.IsBeingDismissed = true;
                presented.Disappear();
                presented.IsBeingDismissed = false;
                presented.PresentingViewController = null;
                presenter._presented = null;
            }
            completionHandler?.Invoke();
        }

        public virtual Task DismissViewControllerAsync(bool animated)
        {
            DismissViewController(animated, null);
            return Task.CompletedTask;
        }

        public virtual void LoadView() => _view = new UIView(UIScreen.MainScreen.Bounds);

        public virtual void ViewDidLoad() { }
        public virtual void ViewWillAppear(bool animated) { }
        public virtual void ViewDidAppear(bool animated) { }
        public virtual void ViewWillDisappear(bool animated) { }
        public virtual void ViewDidDisappear(bool animated) { }
        public virtual void ViewWillLayoutSubviews() { }
        public virtual void ViewDidLayoutSubviews() { }
        public virtual void ViewWillUnload() { }
        public virtual void DidReceiveMemoryWarning() { }
    }
}
