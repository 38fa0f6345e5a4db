using Cirrious.FluentLayouts.Touch;
using System;
using Foundation;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Utilities;
using LantaVo.iOS.Views.Common.ViewControllers;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Discover.DiscoverMerchantDetails;

namespace LantaVo.iOS.Views.Discover
{
	public class DiscoverMerchantDetailsViewController : ViewControllerBase<DiscoverMerchantDetailsPresentationViewModel>, IUITableViewDelegate
	{
		private PrimaryButton _getMeThereButton;
		private UITableView _tableView;
		private DiscoverMerchantDetailsViewSource _source;

		public DiscoverMerchantDetailsViewController()
		{
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			View.BackgroundColor = Colors.Background;
			this.Title = ResourceService.GetString("DiscoverMerchantDetailsLabelScreenTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			// The previous screen may have hidden the bar, so it is shown again on every
			// appearance.
			NavigationController.NavigationBar.Hidden = false;
		
			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			this.NavigationItem.SetLeftBarButtonItem(this.BackButton, true);
		}

		protected override void CreateLayout()
		{
			View.BackgroundColor = UIColor.White;

			var size = new CoreGraphics.CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height);
			_tableView = new UITableView(size, UITableViewStyle.Grouped)
			{
				AllowsSelection = false,
				RowHeight = UITableView.AutomaticDimension,
				EstimatedRowHeight = 54,
				SectionHeaderHeight = UITableView.AutomaticDimension,
				EstimatedSectionHeaderHeight = 60,
				SeparatorStyle = UITableViewCellSeparatorStyle.None,
				Source = (_source = new DiscoverMerchantDetailsViewSource(this, ResourceService)),
				ClipsToBounds = true,
				ContentInset = new UIEdgeInsets(0,0, 190, 0)
				//It's a really tricky one. when setting the height of the get me there button, we also set the tableview content height
				//When the table is scrolled all the way down we don't want the get me there button to be overlaping some part of the CardView.
				//The more number we use for bottom value the higher the get me there button is stick to the bottom right corner.
			};

			View.AddSubview(_tableView);
			View.AddConstraints(
				_tableView.WithSameTop(View),
				_tableView.WithSameBottom(View),
				_tableView.WithSameLeft(View),
				_tableView.WithSameRight(View));

			// The button is added after the table so it floats above it; the 190 bottom inset
			// keeps the last card reachable beneath it.
			AddGetMeThereButton();
		}

		public void Refresh()
		{
			InvokeOnMainThread(_tableView.ReloadData);
		}

		void AddGetMeThereButton()
		{
			_getMeThereButton = new PrimaryButton(ResourceService, "DiscoverMerchantDetailsButtonGetMeThere");
			View.AddSubview(_getMeThereButton);

			// Pinned 15 points above the bottom, 30 narrower than the view (15 per side), and 48
			// high.
			View.AddConstraints(
				_getMeThereButton.WithSameCenterX(View),
				_getMeThereButton.WithSameBottom(View).Minus(15),
				_getMeThereButton.WithSameWidth(View).Minus(30),
				_getMeThereButton.Height().EqualTo(48)
			);
			
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			_source?.SubscribeEvents();

			// A null check guards calls made before CreateLayout has created the button.
			if (_getMeThereButton != null)
			{
				_getMeThereButton.TouchUpInside += GetMeThereButton_TouchUpInside;
			}


		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();

			_source?.UnsubscribeEvents();

			if (_getMeThereButton != null)
			{
				_getMeThereButton.TouchUpInside -= GetMeThereButton_TouchUpInside;
			}
		}


		void GetMeThereButton_TouchUpInside(object sender, EventArgs e)
		{
			ViewModel.GetMeThereCommand.ExecuteAndTrack();
		}

	}
}
