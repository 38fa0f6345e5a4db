/*
 * Feeds the point details table from the view model's current point. It always reports two
 * sections: section 0 has a title-and-address header and an address row plus a view-on-map row;
 * section 1 has an info header and either an opening-hours row followed by an information row, or
 * only an information row. Headers and cells are built new on every call, and a null current point
 * yields empty headers and blank cells. The view model is read from the parent controller once, at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails
{
	public class RefundTrackerPointDetailsSource : UITableViewSource
	{
        List<CustomsAndRefundPointBase> _allRefundPoints;

        readonly RefundTrackerPointDetailsViewController _parentController;
        RefundTrackerPointDetailsPresentationViewModel _viewModel;

        /// <summary>
        /// Section numbers shared by the header and cell methods; any section other than
        /// TITLE_ADDRESS_SECTION is treated as the information section.
        /// </summary>
        const int TITLE_ADDRESS_SECTION = 0;
        const int INFORMATION_SECTION = 1;

        IResourceService ResourceService { get; set; }

        public RefundTrackerPointDetailsSource(RefundTrackerPointDetailsViewController parentController) 
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            _parentController = parentController;
            // The controller's ViewModel must already be set when this source is created, because
            // it is not read again afterwards.
            _viewModel = _parentController.ViewModel;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
		{
			UIView headerView = new UIView();
			headerView.BackgroundColor = Colors.Background;

            // With no current point, the header is an empty view in the background color so the
            // table still renders.
            if(_viewModel.CurrentPoint == null)
            {
                return headerView;
            }
            
            if (section == TITLE_ADDRESS_SECTION)
            {
                CreateTitleAddressHeaderView(headerView);
            }
            else
            {
                CreateInformationHeaderView(headerView);
            }
            
            return headerView;
        }

        void CreateInformationHeaderView(UIView headerView)
        {
            // The frame is replaced by the constraints below; the 30 pt top and 10 pt bottom
            // margins set the header's height under automatic header sizing.
            var sectionLabel = new UILabel(new CGRect(16, 0, headerView.Frame.Size.Width, 60));
			sectionLabel.Text = ResourceService.GetString("RefundTrackerPointDetailsLabelInfo");
			sectionLabel.BackgroundColor = UIColor.Clear;
			sectionLabel.LineBreakMode = UILineBreakMode.TailTruncation;
			sectionLabel.Lines = 1;
			sectionLabel.Font = FontTypes.DetailSectionHeaderTitle;
            sectionLabel.TextColor = UIColor.Black.ColorWithAlpha(0.54f);

			sectionLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			sectionLabel.ApplyAllTextAttributes(-0.2, 20);

			headerView.AddSubviews(sectionLabel);

            headerView.AddConstraints(
                sectionLabel.AtTopOf(headerView, 30),
                sectionLabel.AtBottomOf(headerView, 10),
                sectionLabel.AtLeftOf(headerView, 15),
				sectionLabel.AtRightOf(headerView, 15)
            );
        }

        void CreateTitleAddressHeaderView(UIView headerView)
        {
            var titleLabel = new UILabel();
            titleLabel.BackgroundColor = UIColor.Clear;
            titleLabel.LineBreakMode = UILineBreakMode.WordWrap;
            // The title can wrap onto at most 10 lines.
            titleLabel.Lines = 10;
            titleLabel.TranslatesAutoresizingMaskIntoConstraints = false;

            // Falls back to LocationName whenever AirportLocation is null or empty; for example,
            // an empty airport location with the name "Terminal B" shows "Terminal B".
            string title = string.IsNullOrEmpty(_viewModel.CurrentPoint.AirportLocation) ? _viewModel.CurrentPoint.LocationName : _viewModel.CurrentPoint.AirportLocation;

            titleLabel.AttributedText = StringAttributesExtensions.CreateTextAttributes(title, 
                                                                                        0.3, 
                                                                                        FontTypes.Headline2,
                                                                                        UIColor.Black);
            
            var sectionLabel = new UILabel(new CGRect(16, 0, headerView.Frame.Size.Width, 60));
			sectionLabel.Text = ResourceService.GetString("RefundTrackerPointDetailsLabelAddress");
			sectionLabel.BackgroundColor = UIColor.Clear;
			sectionLabel.LineBreakMode = UILineBreakMode.TailTruncation;
			sectionLabel.Font = FontTypes.DetailSectionHeaderTitle;
            sectionLabel.TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            sectionLabel.ApplyAllTextAttributes(-0.2, 20);

			sectionLabel.TranslatesAutoresizingMaskIntoConstraints = false;

			headerView.AddSubviews(titleLabel, sectionLabel);

			// The vertical chain is 30 pt from the top to the title, a 30 pt gap, the section
			// label, then 10 pt to the bottom, so the header's height follows the title's wrapped
			// height.
			headerView.AddConstraints(
				titleLabel.AtTopOf(headerView, 30),
				titleLabel.AtLeftOf(headerView, 15),
				titleLabel.AtRightOf(headerView, 15),

                titleLabel.Above(sectionLabel, 30),

				sectionLabel.AtBottomOf(headerView, 10),
				sectionLabel.AtLeftOf(headerView, 15),
				sectionLabel.AtRightOf(headerView, 15)
            );
        }

		public override nfloat GetHeightForFooter(UITableView tableView, nint section)
		{
			// A 1 pt footer keeps each grouped section's default footer gap from appearing.
			return 1;
		}

		public override nint NumberOfSections(UITableView tableView)
        {
            return 2;
        }

        /// <summary>
        /// Row counts must match what GetCell can build for each section.
        /// </summary>
        public override nint RowsInSection(UITableView tableView, nint section)
        {
            if (section == 0)
            {
               return 2;
            }

            // Two rows when opening hours exist (hours, then information), otherwise just the
            // information row. For example, 3 opening-hours entries give 2 rows, and an empty list
            // gives 1.
            if(_viewModel?.CurrentPoint?.OpeningHours != null && _viewModel.CurrentPoint.OpeningHours.Count() > 0)
            {
                return 2;
            }

            return 1;
        }

        /// <summary>
        /// Cells are created new for every index path instead of being dequeued, so each one is
        /// built from the current point at display time.
        /// </summary>
        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if(_viewModel.CurrentPoint == null)
            {
                return new UITableViewCell();
            }

            if (indexPath.Section == TITLE_ADDRESS_SECTION)
            {
                if (indexPath.Row == 0)
                {
                    // Row 0 shows the address and row 1 the view-on-map button; any other row
                    // falls through to a blank cell.
                    return new RefundTrackerPointDetailsAddressTableViewCell(_viewModel.CurrentPoint);
                }
                else if (indexPath.Row == 1)
                {
                    return new RefundTrackerPointDetailsAddressViewOnMapTableViewCell(_viewModel);
                }

                return new UITableViewCell();
            }

            // Repeats the RowsInSection check so that row 0 matches the row count chosen there.
            if (indexPath.Row == 0)
            {
                if(_viewModel?.CurrentPoint?.OpeningHours != null && _viewModel.CurrentPoint.OpeningHours.Count() > 0)
                {
                    return new RefundTrackerPointDetailsInformationOpeningHoursTableViewCell(_viewModel.CurrentPoint);
                }
                return new RefundTrackerPointDetailsInformationTableViewCell(_viewModel.CurrentPoint);
            }
                      
            // Reached for row 1 of the information section, which exists only when opening hours
            // were shown in row 0.
            return new RefundTrackerPointDetailsInformationTableViewCell(_viewModel.CurrentPoint);
        }
    }
}
