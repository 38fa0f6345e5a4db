/*
 * Hosts the onboarding sheet. The constructor resolves the resource and navigation services,
 * builds a B2COnboardingView with this controller as its owner, and places it over the
 * controller's view frame. Each time the view appears, a tinted close icon replaces the right bar
 * item, and tapping it dismisses the controller. The navigation bar is always unhidden and styled
 * clear with black content.
 */
using System;
using CommonServiceLocator;
using UIKit;
using CoreGraphics;
using LantaVo.Portable.B2COnboarding;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingViewController : ViewControllerBase<B2COnboardingViewModel>
    {
		private UIImageView _closeImageView;

		public event EventHandler RulesUnderstood;

		/// <summary>
		/// This is the key the navigation layer uses for this page, taken from AppPages.
		/// </summary>
		public static string NavigationKey => AppPages.B2COnboarding;

		public B2COnboardingViewController() : base()
        {

			IResourceService resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			INavigationService navService = ServiceLocator.Current.GetInstance<INavigationService>();

			// Create and position B2CView
			B2COnboardingView newContentView = new B2COnboardingView(resourceService, navService, this);

			newContentView.Center = this.View.Center;
			newContentView.Frame = this.View.Frame;

			View.AddSubview(newContentView);
        }

		public override void ViewDidAppear(bool animated)
		{
			base.ViewDidAppear(animated);

			// The icon and bar item are rebuilt on every appearance, so each ViewDidAppear
			// replaces the previous close button instead of adding another.
			UIImage img = UIImage.FromBundle("icon-close-dark").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);

			_closeImageView = new UIImageView(img)
									.WithAutoLayoutEnabled()
									.WithTintColor(Colors.NavigationBarStandardTextColor)
									.WithUserInteractionEnabled()
									.WithTapGuestureRecognizer(() => OnCloseTap());

			NavigationItem.SetRightBarButtonItem(new UIBarButtonItem(_closeImageView), true);
		}

		/// <summary>
		/// The bar is unhidden only when a navigation controller exists. The incoming colors are
		/// then ignored in favor of clear, black and the default style.
		/// </summary>
		public override void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
		{
			if (NavigationController?.NavigationBar != null)
			{
				NavigationController.NavigationBar.Hidden = false;
			}
			base.WillSetNavigationBarStyle(UIColor.Clear, UIColor.Black, UIStatusBarStyle.Default);
		}

		private void OnCloseTap()
		{
			DismissViewController(true, null);
		}
    }
}
