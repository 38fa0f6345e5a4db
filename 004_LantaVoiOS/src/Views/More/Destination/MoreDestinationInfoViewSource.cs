/*
 * Feeds a two-section table for destination information. Section 0 holds the description cell
 * under a country dropdown header, and section 1 holds a single row that opens the contact screen.
 * Two flags pass state from events to the next GetCell call: a country change asks for the
 * description cell to be rebuilt, and a finished image download asks only for a relayout. Both
 * events end in a call to the controller's ReloadData. SubscribeEvents and UnsubscribeEvents
 * connect and disconnect the dropdown and the view model.
 */
using System;
using System.Collections.Generic;
using CoreGraphics;
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.More.Common;
using LantaVo.Portable.Models.More;
using UIKit;
using LantaVo.Portable.Resources;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.More.Destination
{
    public class MoreDestinationInfoViewSource : UITableViewSource
    {
        private readonly MoreDestinationInfoViewController _parentController;
        private readonly MoreDestinationInfoPresentationViewModel _viewModel;
        private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();

        /// <summary>
        /// Set when countries load or a menu item is picked. The next section-0 GetCell clears it
        /// and rebuilds the cell's content.
        /// </summary>
        private bool _forceDestinationInfoUpdateCell;
        /// <summary>
        /// Set by the cell's ImageLoaded event. The next section-0 GetCell clears it and only
        /// relayouts, so the new image height is picked up.
        /// </summary>
        private bool _imageLoaded;

        /// <summary>
        /// Maps each section index to its row count. The key count gives the number of sections,
        /// which is 2.
        /// </summary>
        private readonly Dictionary<int, int> SectionRowsConfiguration = new Dictionary<int, int>
        {
            {0, 1},
            {1, 1},
        };

        private readonly DropdownMenuView _countriesMenuView;

        public MoreDestinationInfoViewSource(MoreDestinationInfoViewController parentController)
        {
            _parentController = parentController;
            _viewModel = parentController.ViewModel;

            // The header view's 65-point height matches the section 0 header height returned by
            // GetHeightForHeader.
            var frame = new CGRect(0, 0, parentController.View.Bounds.Width, 65);
            _countriesMenuView = new DropdownMenuView(frame, 25, _viewModel);
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section == 0) {
                CountryDropDownViewModel cddvm = _viewModel;
                var cellId = "MoreDestinationInfoDescriptionCell";
                // string.Format inserts an empty string when there is no selected country or
                // country name, so the title keeps the format text without a name.
                var topTitle = string.Format(_resourceService.GetString("MoreDestinationInfoLabelTitle"), cddvm?.SelectedCountry?.Country);

                // A fresh cell gets the content and the image handler once. A dequeued cell is not
                // subscribed again, so each cell has one handler.
                if (!(tableView.DequeueReusableCell(cellId) is MoreDestinationInfoDescriptionCell cell))
                {
                    cell = new MoreDestinationInfoDescriptionCell();
                    cell.TextLabel.Font = FontTypes.Paragraph;
                    cell.UpdateDestinationInfo(cddvm?.SelectedCountry, topTitle);

                    cell.ImageLoaded += Cell_ImageLoaded;
                }

                // A rebuild takes priority over a relayout, and each flag is cleared as it is
                // used, which stops the reload that follows from repeating the work.
                if (_forceDestinationInfoUpdateCell)
                {
                    _forceDestinationInfoUpdateCell = false;
                    cell.UpdateDestinationInfo(cddvm?.SelectedCountry, topTitle);
                    cell.LayoutIfNeeded();
                }
                else if (_imageLoaded)
                {
                    _imageLoaded = false;
                    cell.LayoutIfNeeded();
                }

                return cell;
            }

            // Section 1
            if (indexPath.Section == 1)
            {
                if (!(tableView.DequeueReusableCell(nameof(MoreDestinationInfoGenericCell)) is MoreDestinationInfoGenericCell cell))
                {
                    cell = new MoreDestinationInfoGenericCell();
                }

                // Section 1 has a single row, and only row 0 is given the contact text.
                if (indexPath.Row == 0)
                {
                    cell.UpdateText(_resourceService.GetString("MoreDestinationInfoButtonContact"));
                }

                return cell;
            }

            return null;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return SectionRowsConfiguration.Keys.Count;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            // Section 0 gets the 65-point dropdown; any other section gets 20 points.
            return section == 0 ? 65 : 20;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            if (section == 0)
            {
                if (_countriesMenuView != null)
                {
                    return _countriesMenuView;
                }
            }
            else if (section == 1)
            {
                // A new section view is created on every call, with no caching.
                return new MoreGenericSectionView(null, 20f, true, true, UITextAlignment.Natural, 15, UIStackViewAlignment.Center);
            }

            return null;
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            return section == 1 ? 20 : 0;
        }

        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
            if (section == 1)
            {
                return new MoreGenericSectionView(null, 20f, true, false, UITextAlignment.Natural, 15, UIStackViewAlignment.Center);
            }

            return null;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // A section missing from the configuration gets zero rows instead of a failed lookup.
            if (SectionRowsConfiguration.ContainsKey((int)section))
            {
                return SectionRowsConfiguration[(int)section];
            }

            return 0;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Only the contact row runs a command. Every selection is deselected right away with
            // no animation, so no row stays highlighted.
            if (indexPath.Section == 1 && indexPath.Row == 0)
            {
                _viewModel.ShowContacUsCommand.ExecuteAndTrack(null, nameof(RowSelected));
            }

            tableView.DeselectRow(indexPath, false /* animated */);
        }

        /// <summary>
        /// Pair with UnsubscribeEvents, because subscribing twice would run each handler twice.
        /// </summary>
        public void SubscribeEvents()
        {
            if (_countriesMenuView != null)
            {
                _countriesMenuView.OnItemSelected += MenuView_OnItemSelected;
            }

            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public void UnsubscribeEvents()
        {
            if (_countriesMenuView != null)
            {
                _countriesMenuView.OnItemSelected -= MenuView_OnItemSelected;
            }

            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CountryDropDownViewModel.PossibleCountries))
            {
                // Reacts only when the list is non-empty: the dropdown loads its data, and the
                // table reloads with a forced cell rebuild.
                if (_viewModel is CountryDropDownViewModel cddvm && cddvm?.PossibleCountries != null && cddvm.PossibleCountries.Count > 0)
                {
                    _countriesMenuView?.LoadCountryViewData();
                    _forceDestinationInfoUpdateCell = true;
                    _parentController.ReloadData();
                }
            }
            else if (e.PropertyName == nameof(CountryDropDownViewModel.SelectedCountry))
            {
                if (_viewModel is CountryDropDownViewModel cddvm)
                {
                    // Syncs the dropdown with the new country and reloads. The cell is rebuilt
                    // only if the force flag was already set, as the menu path does.
                    _countriesMenuView?.UpdateSelectedCountry(cddvm?.SelectedCountry);
                    _parentController.ReloadData();
                }
            }
            else if (e.PropertyName == nameof(CountryDropDownViewModel.ShouldShowList))
            {
                _countriesMenuView?.OpenOrCloseMenu(_viewModel.ShouldShowList);
            }
        }

        /// <summary>
        /// The flag is set before the command runs, so any reload that follows, such as the one
        /// from a SelectedCountry change, rebuilds the description cell.
        /// </summary>
        private void MenuView_OnItemSelected(object sender, DestinationInfo e)
        {
            _forceDestinationInfoUpdateCell = true;
            if (_viewModel is CountryDropDownViewModel cddvm)
            {
                cddvm.SelectCountryCommand?.ExecuteAndTrack(e, nameof(MenuView_OnItemSelected));
            }
        }

        /// <summary>
        /// Starts the reload that lets the table measure the cell's new height after the image
        /// arrives.
        /// </summary>
        private void Cell_ImageLoaded(object sender, EventArgs e)
        {
            _imageLoaded = true;
            _parentController.ReloadData();
        }
    }
}
