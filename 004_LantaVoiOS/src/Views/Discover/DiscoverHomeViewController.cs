/*
 * Shows the discover home screen as a full-screen grouped table driven by
 * DiscoverHomeTableViewSource. The source's event handlers are attached and detached together with
 * the controller's own. The system navigation bar is hidden while this screen is styled and shown
 * again when it goes away. Refresh reloads the table on the main thread.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Discover;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Discover.DiscoverHome;
using UIKit;
using CoreGraphics;

namespace LantaVo.iOS.Views.Discover
{
	public class DiscoverHomeViewController : ViewControllerBase<DiscoverHomePresentationViewModel>
	{
		private UITableView tableView;
		private DiscoverHomeTableViewSource _source;

		public override void ViewWillDisappear(bool animated)
		{
			// Shows the bar again for the screens that follow, since this screen hides it.
			if (NavigationController?.NavigationBar != null)
			{
				NavigationController.NavigationBar.Hidden = false;
			}

			base.ViewWillDisappear(animated);
		}

		public override void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
		{
			if (NavigationController?.NavigationBar != null)
			{
				NavigationController.NavigationBar.Hidden = true;
			}

			// Whatever colors are requested, the base class always receives a clear background,
			// black foreground and default status bar style.
			base.WillSetNavigationBarStyle(UIColor.Clear, UIColor.Black, UIStatusBarStyle.Default);
		}

		protected override void CreateLayout()
		{
			CreateTableView();
		}

		void CreateTableView()
		{
			var size = new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height);
			// The source is assigned inline, so _source and the table's Source are the same
			// instance.
			tableView = new UITableView(size, UITableViewStyle.Grouped)
			{
				Source = (_source = new DiscoverHomeTableViewSource(this)),
				AllowsSelection = true,
				RowHeight = UITableView.AutomaticDimension,
				EstimatedRowHeight = 86,
				SectionHeaderHeight = UITableView.AutomaticDimension,
				EstimatedSectionHeaderHeight = 86,
				SectionFooterHeight = UITableView.AutomaticDimension,
				EstimatedSectionFooterHeight = 86,
				BackgroundColor = UIColor.White,
				SeparatorColor = UIColor.Clear,
				TranslatesAutoresizingMaskIntoConstraints = false,
				Bounces = false			
			};

			// On iOS 11 and later, inset adjustment is switched off on the table itself, so the
			// content reaches the top edge. Older versions use the controller-level flag instead.
			if(UIDevice.CurrentDevice.CheckSystemVersion(11, 0)) {
				tableView.ContentInsetAdjustmentBehavior = UIScrollViewContentInsetAdjustmentBehavior.Never;
			} else {	
				AutomaticallyAdjustsScrollViewInsets = false;
			}

			View.BackgroundColor = UIColor.White;
			View.AddSubview(tableView);

			View.AddConstraints(
				tableView.WithSameTop(View), 
				tableView.WithSameBottom(View), 
				tableView.WithSameLeft(View),
				tableView.WithSameRight(View));
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			// Null-conditional because _source only exists after CreateLayout.
			_source?.SubscribeEvents();
		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();

			_source?.UnsubscribeEvents();
		}

		public void Refresh()
		{
			// Can be called from any thread; the reload is queued onto the main thread.
			InvokeOnMainThread(tableView.ReloadData);
		}
	}
}
