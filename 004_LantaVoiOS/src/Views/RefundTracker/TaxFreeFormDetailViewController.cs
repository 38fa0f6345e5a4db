/*
 * Shows the trip-details screen, titled from a resource string, with the navigation bar made
 * visible on each appearance.
 */
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundTracker;
using UIKit;
using UserNotifications;

namespace LantaVo.iOS.Views.RefundTracker
{
	public class TaxFreeFormDetailViewController : AutoScrollViewControllerBase<TaxFreeFormDetailViewModel>
	{
		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ResourceService.GetString("ProfileTripDetailsTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			// Set before base runs so the bar is visible for the appearance.
			NavigationController.NavigationBar.Hidden = false;

			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetHidesBackButton(false, false);
			// Uses the base class's BackButton instead of building a custom item.
			NavigationItem.SetLeftBarButtonItem(BackButton, false);
		}
	}
}
