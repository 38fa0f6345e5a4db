/*
 * Shows the contact phone screen as a plain table with fixed 54-point rows, filled by a
 * MoreContactPhoneViewSource. A word-wrapped fee note sits near the bottom of the view. The table
 * keeps an empty header of GetViewHeaderHeight() points and a matching negative top inset. This
 * hides the header at rest. Example: a 10-point header with a -10 inset starts the content 10
 * points higher, so the header sits above the visible edge.
 */
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.More;
using LantaVo.iOS.Views.More.Contact;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Labels;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.More
{
	public class MoreContactPhoneViewController : ViewControllerBase<MoreContactPhonePresentationViewModel>
	{
		private UITableView _tableView;
		private UILabel _bottomLabel;

		public MoreContactPhoneViewController() : base()
		{
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ResourceService.GetString("MoreContactsPhoneLabelTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			// The bar is unhidden before the base appearance logic runs.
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
			AutomaticallyAdjustsScrollViewInsets = false;
			View.BackgroundColor = Colors.Background;

			// The initial frame covers the whole screen, so the header view below gets the screen
			// width. The constraints later pin the table to the view.
			var frame = new CGRect(0f,
									0,
									UIScreen.MainScreen.Bounds.Width,
									UIScreen.MainScreen.Bounds.Height);

			_tableView = new UITableView(frame, UITableViewStyle.Plain)
			{
				BackgroundColor = Colors.Background,
				RowHeight = 54,
				EstimatedRowHeight = 54,
				SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine,
				SeparatorColor = UIColor.Black.ColorWithAlpha(0.15f),
				ClipsToBounds = true,
				Bounces = false
			};

			var height = GetViewHeaderHeight();

			var headerView = new UIView(new CGRect(0, 0, _tableView.Bounds.Size.Width, height));
			_tableView.TableHeaderView = headerView;

			// The negative top inset equals the header height, so the header starts scrolled out
			// of view.
			_tableView.ContentInset = new UIEdgeInsets(-height, 0, 0, 0);

			_tableView.TableFooterView = new UIView()
			{
				BackgroundColor = Colors.Background
			};

			_tableView.Source = new MoreContactPhoneViewSource(this);

			// SectionHeaderTopPadding exists only from iOS 15. Setting it to zero removes the
			// extra gap that system adds above section headers.
			if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
			{
				_tableView.SectionHeaderTopPadding = 0;
			}

			_tableView.ReloadData();
			View.AddSubview(_tableView);

			// Lines = 0 with word wrap lets the fee text take as many lines as its width needs.
			_bottomLabel = new SmallParagraphLabel
			{
				Text = ResourceService.GetString("MoreContactsPhoneLabelFeeInfo"),
				TextColor = UIColor.Black.ColorWithAlpha(.54f),
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap,
			};

			// The label is added after the table, so it draws over the table's lower area.
			View.AddSubview(_bottomLabel);


			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			View.AddConstraints(
				_tableView.WithSameTop(View),
				_tableView.WithSameBottom(View),
				_tableView.WithSameLeft(View),
				_tableView.WithSameRight(View),

				_bottomLabel.WithSameCenterX(View),
				_bottomLabel.Width().EqualTo().WidthOf(View).Minus(30),
				_bottomLabel.AtBottomOf(View, 20));
		}
	}
}
