/*
 * Shows an instructions screen on a white background. The screen holds a
 * B2COnboardingShowInstructionsView, a Done button under it and a close icon in the navigation
 * bar, and both the button and the icon dismiss the controller. The constructor builds all of
 * these and positions them with fluent layout constraints. ConfigureNavigationBar adds a back
 * button that pops the navigation stack, except when the navigation service's
 * CallbackObjectInstance is an AddPurchasesView or a NoOpenRefundsAvailableView. The bar style is
 * always set to a clear background with black content.
 */
using System;
using CommonServiceLocator;
using UIKit;
using CoreGraphics;
using LantaVo.Portable.B2COnboarding;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.Views;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.B2COnboarding
{
	public class B2COnboardingShowInstructionsViewController : ViewControllerBase<B2COnboardingViewModel>
	{
		INavigationService _navService;
		public event EventHandler RulesUnderstood;

		public B2COnboardingShowInstructionsViewController() : base()
		{
			IResourceService resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			B2COnboardingShowInstructionsView B2CContentView = new B2COnboardingShowInstructionsView(resourceService);

			B2CContentView.Center = this.View.Center;
			B2CContentView.Frame = this.View.Frame;

			View.BackgroundColor = UIColor.White;
			View.AddSubview(B2CContentView);

			var okButton = new PrimaryButton(resourceService.GetString("CommonLabelDone"))
									.WithCornerRadius(8)
									.WithAutoLayoutEnabled()
									.WithTapGuestureRecognizer(() => OnCloseTap());

			View.AddSubview(okButton);

			var closeImageView = new UIImageView(UIImage.FromBundle("icon-close-dark").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate))
								.WithAutoLayoutEnabled()
								.WithTintColor(Colors.NavigationBarStandardTextColor)
								.WithUserInteractionEnabled()
								.WithTapGuestureRecognizer(() => OnCloseTap());

			NavigationItem.SetRightBarButtonItem(new UIBarButtonItem(closeImageView), true);

			// The content view sits 24pt below the top and 16pt in from each side. The button is
			// inset 16pt inside the content view, 16pt below it and 16pt above the view's bottom,
			// so the content view gets whatever height is left.
			View.AddConstraints(
				B2CContentView.AtTopOf(View, 24f),
				B2CContentView.AtLeadingOf(View, 16f),
				B2CContentView.AtTrailingOf(View, 16f),
				okButton.AtLeadingOf(B2CContentView, 16f),
				okButton.AtTrailingOf(B2CContentView, 16f),
				okButton.Below(B2CContentView, 16f),
				okButton.AtBottomOf(View, 16f)
			);
		}

		/// <summary>
		/// The passed colors and style are ignored, and the base method always gets clear, black
		/// and the default status bar.
		/// </summary>
		public override void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
		{
			base.WillSetNavigationBarStyle(UIColor.Clear, UIColor.Black, UIStatusBarStyle.Default);
		}

		protected override void ConfigureNavigationBar()
		{
			INavigationService navService = ServiceLocator.Current.GetInstance<INavigationService>();
			var TopViewController = navService.CallbackObjectInstance;

			// Returning early leaves the left bar item unset, so these two callers get no back
			// button.
			if (TopViewController is AddPurchasesView || TopViewController is NoOpenRefundsAvailableView)
			{
				return;
			}

			// The handler pops with animation through NavigationController, which assumes the
			// controller is on a navigation stack when the button is tapped.
			var backButton = new UIBarButtonItem(Icons.IconBack, UIBarButtonItemStyle.Plain, (object sender, EventArgs args) =>
				{
					NavigationController.PopViewController(true);
				});

			backButton.AccessibilityIdentifier = "CommonButtonBack";
			NavigationItem.SetLeftBarButtonItem(backButton, false);
		}

		/// <summary>
		/// Both the Done button and the close icon end up here and dismiss with animation and no
		/// completion handler.
		/// </summary>
		private void OnCloseTap()
		{
			DismissViewController(true, null);
		}
	}
}
