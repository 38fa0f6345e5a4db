/*
 * Shows the contacts menu as a plain table filled by a MoreContactViewSource, titled from a
 * resource string. An empty header of GetViewHeaderHeight() points is paired with an equal
 * negative top inset so it starts hidden. Rows size themselves from their content, with 54 points
 * as the estimate.
 */
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.More;
using LantaVo.iOS.Views.More.Contact;
using UIKit;
using LantaVo.iOS.Statics;
using CoreGraphics;

namespace LantaVo.iOS.Views.More
{
	public class MoreContactViewController : TableViewControllerBase<MoreContactPresentationViewModel>
	{
		public MoreContactViewController() : base(UITableViewStyle.Plain)
		{
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ResourceService.GetString("MoreContactsLabelTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			NavigationController.NavigationBar.Hidden = false;

			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetLeftBarButtonItem(BackButton, true);

			base.ConfigureNavigationBar();
		}

		protected override void CreateLayout()
		{
			View.BackgroundColor = Colors.Background;

			var height = GetViewHeaderHeight();

			// The header width comes from the table's current bounds.
			var headerView = new UIView(new CGRect(0, 0, TableView.Bounds.Size.Width, height));
			TableView.TableHeaderView = headerView;

			// Shifting the content up by the header height hides the empty header until the user
			// pulls down.
			TableView.ContentInset = new UIEdgeInsets(-height, 0, 0, 0);

			TableView.RowHeight = UITableView.AutomaticDimension;
			TableView.EstimatedRowHeight = 54;
			TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
			TableView.SeparatorColor = UIColor.Black.ColorWithAlpha(0.15f);
			TableView.TableFooterView = new UIView()
			{
				BackgroundColor = Colors.Background
			};

			// The property exists from iOS 15; zero removes the default gap above section headers.
			if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
			{
				TableView.SectionHeaderTopPadding = 0;
			}

			TableView.Source = new MoreContactViewSource(this);
			TableView.ReloadData();

			base.CreateLayout();
		}
	}
}
