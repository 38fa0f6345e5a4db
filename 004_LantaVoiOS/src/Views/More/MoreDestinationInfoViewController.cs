/*
 * Shows destination information as a plain table with self-sizing rows and no header, titled from
 * a resource string. The table source is created in CreateLayout and kept in a field. This lets
 * its own event subscriptions follow the controller's SubscribeEvents and UnsubscribeEvents calls.
 */
using CoreGraphics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Destination;
using LantaVo.iOS.Statics;
using LantaVo.Portable.More;
using UIKit;

namespace LantaVo.iOS.Views.More
{
	public class MoreDestinationInfoViewController : TableViewControllerBase<MoreDestinationInfoPresentationViewModel>
	{
		/// <summary>
		/// Kept so the source's event subscriptions can be attached and detached together with the
		/// controller's.
		/// </summary>
		private MoreDestinationInfoViewSource _source;

		public MoreDestinationInfoViewController() : base(UITableViewStyle.Plain)
		{
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ResourceService.GetString("MoreDestinationInfoLabelScreenTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			NavigationController.NavigationBar.Hidden = false;
			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetLeftBarButtonItem(BackButton, true);
		}

		protected override void CreateLayout()
		{
			View.BackgroundColor = Colors.Background;

			_source = new MoreDestinationInfoViewSource(this);
			TableView.Source = _source;

			TableView.TableHeaderView = null;

			TableView.EstimatedRowHeight = 54;
			TableView.RowHeight = UITableView.AutomaticDimension;
			TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
			TableView.TableFooterView = new UIView()
			{
				BackgroundColor = Colors.Background
			};

			if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
			{
				TableView.SectionHeaderTopPadding = 0;
			}

			base.CreateLayout();
		}

		protected override void SubscribeEvents()
		{
			// The null-conditional skips the source while CreateLayout has not yet created it; the
			// source's events are hooked before the base's.
			_source?.SubscribeEvents();

			base.SubscribeEvents();
		}

		protected override void UnsubscribeEvents()
		{
			// The source's events are released before the base releases its own.
			_source?.UnsubscribeEvents();

			base.UnsubscribeEvents();
		}
	}
}
