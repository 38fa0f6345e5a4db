/*
 * Shows the details of one customs or refund point as a grouped table with a "get me there" button
 * floating at the bottom. The table is filled by the details source, which reads this controller's
 * view model. The button is created during layout and later wired to the view model's tracked
 * get-me-there command. The title depends on whether the current point is a customs desk.
 */
using System;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;
namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails
{
    public class RefundTrackerPointDetailsViewController : ViewControllerBase<RefundTrackerPointDetailsPresentationViewModel>
    {
        PrimaryButton _getMeThereButton;

        UITableView _tableView;

        RefundTrackerPointDetailsSource _source;

        public RefundTrackerPointDetailsViewController() : base()
        {           
        }

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			
            // A CustomsDesk point gets the customs title; any other point type, including null,
            // gets the refund title.
            Title = ViewModel.CurrentPoint is CustomsDesk ? ResourceService.GetString("RefundTrackerPointDetailsLabelTitleCustoms") : ResourceService.GetString("RefundTrackerPointDetailsLabelTitleRefund");
		}

		public override void ViewWillAppear(bool animated)
		{
            // The bar is unhidden before the base call, so the navigation bar is visible for this
            // screen even when an earlier screen hid it.
            NavigationController.NavigationBar.Hidden = false;
			base.ViewWillAppear(animated);
		}

        protected override void ConfigureNavigationBar()
        {
			NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

		protected override void CreateLayout()
		{
            // This starting frame is overridden by the edge constraints added below.
            var minimumViewFrame = new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height - 55);
            _tableView = new UITableView(minimumViewFrame, UITableViewStyle.Grouped);
            // The source reads ViewModel in its constructor, so the view model must already be
            // available when CreateLayout runs.
            _tableView.Source = _source = new RefundTrackerPointDetailsSource(this);
            _tableView.AllowsSelection = false;
			// Automatic rows, headers and footers, with an 86 pt estimate, let the cells and
			// headers size themselves from their constraints.
			_tableView.RowHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedRowHeight = 86f;
			_tableView.SectionHeaderHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedSectionHeaderHeight = 86f;
			_tableView.SectionFooterHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedSectionFooterHeight = 86f;
			_tableView.TranslatesAutoresizingMaskIntoConstraints = false;

 			AutomaticallyAdjustsScrollViewInsets = false;
			View.BackgroundColor = UIColor.White;
			View.AddSubview(_tableView);

			View.AddConstraints(new[]
			{
				_tableView.WithSameTop(View),
				_tableView.WithSameBottom(View),
				_tableView.WithSameLeft(View),
				_tableView.WithSameRight(View)
			});

			// The button is added after the table, so it is drawn on top of the table.
			AddGeMeThereButton();

            // The 90 pt bottom inset lets the last rows scroll clear of the button, which takes up
            // 48 pt plus a 15 pt margin, that is 63 pt.
            _tableView.ContentInset = new UIEdgeInsets(0, 0, 90, 0);
		}

		void AddGeMeThereButton()
		{
			_getMeThereButton = new PrimaryButton(ResourceService, "RefundTrackerPointDetailsButtonGetMeThere");
			_getMeThereButton.TranslatesAutoresizingMaskIntoConstraints = false;

            View.AddSubview(_getMeThereButton);

            View.AddConstraints(new[] 
			{
                _getMeThereButton.WithSameCenterX(View),
                _getMeThereButton.WithSameBottom(View).Minus(15),
                _getMeThereButton.WithSameWidth(View).Minus(30)
            });
            // A fixed 48 pt height; the width is the view's width minus 30 pt, which leaves 15 pt
            // on each side.
            _getMeThereButton.AddConstraints(
				_getMeThereButton.Height().EqualTo(48)
			);
		}

		protected override void SubscribeEvents()
		{
			// _getMeThereButton is assigned in CreateLayout, so layout must already have run when
			// this is called.
			_getMeThereButton.TouchUpInside += MapButton_TouchUpInside;
			
            base.SubscribeEvents();
		}

		protected override void UnsubscribeEvents()
		{
			_getMeThereButton.TouchUpInside -= MapButton_TouchUpInside;

			base.UnsubscribeEvents();
		}

		void MapButton_TouchUpInside(object sender, EventArgs e)
        {
            // Passes no parameter; the string is the label recorded for tracking this tap.
            ViewModel.GetMeThereCommand.ExecuteAndTrack(null, "MapButton_TouchUpInside");
        }
    }
}
