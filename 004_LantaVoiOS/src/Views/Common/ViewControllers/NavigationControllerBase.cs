/*
 * Wraps a single root view controller of type T in a navigation stack and registers itself with
 * the iOS navigation service while presented.
 */
using System;
using CommonServiceLocator;
using LantaVo.iOS.Services;
using UIKit;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public class NavigationControllerBase<T> : UINavigationController
        where T : UIViewController
    {
        protected T RootViewController;

        private IIosNavigationService NavigationService => ServiceLocator.Current.GetInstance<IIosNavigationService>();

        public NavigationControllerBase(params object[] args)
        {
            // Activator picks the T constructor whose parameters match args and throws if none
            // matches.
            RootViewController = Activator.CreateInstance(typeof(T), args) as T;
            ViewControllers = new UIViewController[] {RootViewController};
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // IsBeingPresented is true only during presentation, not when the view reappears after
            // something above it is dismissed.
            if (IsBeingPresented)
                NavigationService.RegisterAsActiveNavigationController(this);
        }

        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            if (IsBeingDismissed)
                NavigationService.RemoveFromActiveNavigationControllers(this);
        }
    }
}
