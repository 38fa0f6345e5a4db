/*
 * Shows two side-by-side toggle buttons, Customs and Refunds, that switch the refund-tracker point
 * list between those two filters. The constructor stores the view model and resource service and
 * then builds the layout, which sets the button states from the view model's ActiveFilter. A tap
 * on either button flips both buttons and sends the new filter through SetFilterCommand.
 * SetButtonStates lets outside code set the buttons without sending any command.
 */
using System;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing
{
    public class RefundTrackerPointFilterToggleButtonHeaderView : UIView
    {

        #region Fields
        readonly RefundTrackerPointListPresentationViewModel _viewModel;
        readonly IResourceService _resourceService;
        #endregion
        
        #region Properties

        private PrimaryToggleButton _customsButton;
        private PrimaryToggleButton _refundsButton;
        #endregion

        public RefundTrackerPointFilterToggleButtonHeaderView(
            RefundTrackerPointListPresentationViewModel viewModel,
            IResourceService resourceService)
        {
            _viewModel = viewModel;
            _resourceService = resourceService;
            CreateLayout();
        }

        void CreateLayout()
        {
            var buttonContainer = new UIView();
            buttonContainer.TranslatesAutoresizingMaskIntoConstraints = false;
            // Each button gets half of the screen width minus 30 points. On a 375-point-wide
            // screen that is (375 - 30) / 2 = 172.5, and the Refunds button is 4 points wider.
            var buttonWidth = (UIScreen.MainScreen.Bounds.Width - 30) / 2;

            _customsButton = new PrimaryToggleButton(_resourceService.GetString("RefundTrackerPointListFilterLabelCustoms"), buttonWidth, 32);
            _customsButton.Selected = true;
            _refundsButton = new PrimaryToggleButton(_resourceService.GetString("RefundTrackerPointListFilterLabelRefunds"), buttonWidth + 4, 32);

            // Any ActiveFilter other than Refunds, including All, leaves Customs selected.
            SetButtonStates(_viewModel.ActiveFilter == CustomsAndRefundPointsFilter.Refunds);

            _customsButton.TouchUpInside += _customsButton_TouchUpInside;
            _refundsButton.TouchUpInside += _refundsButton_TouchUpInside;
            buttonContainer.AddSubviews(_customsButton, _refundsButton);

            AddSubview(buttonContainer);
            _customsButton.StretchHeightWith(buttonContainer);
            _refundsButton.StretchHeightWith(buttonContainer);
            buttonContainer.AddConstraints(
                _customsButton.AtLeftOf(buttonContainer),
                _refundsButton.ToRightOf(_customsButton).Minus(5),
                _refundsButton.AtRightOf(buttonContainer)
            );
            buttonContainer.StretchWidthWith(this, 15);
            buttonContainer.StretchHeightWith(this, 15);
        }

        /// <summary>
        /// Only changes the buttons' Selected flags and does not tell the view model. Use it to
        /// show a filter that was already set somewhere else.
        /// </summary>
        public void SetButtonStates(bool refundsButtonSelected)
        {
            _customsButton.Selected = !refundsButtonSelected;
            _refundsButton.Selected = refundsButtonSelected;
        }

        /// <summary>
        /// Chooses the new state from the Refunds button's current state, not from which button was
        /// tapped. Tapping the button that is already selected therefore also switches to the other
        /// filter. Both buttons change before the command runs.
        /// </summary>
        void ToggleStates()
        {
            if (_refundsButton.Selected)
            {
                _customsButton.Selected = true;
                _refundsButton.Selected = false;
                _viewModel.SetFilterCommand.ExecuteAndTrack(CustomsAndRefundPointsFilter.Customs);
            }
            else
            {
                _customsButton.Selected = false;
                _refundsButton.Selected = true;
                _viewModel.SetFilterCommand.ExecuteAndTrack(CustomsAndRefundPointsFilter.Refunds);
            }
        }

        void _refundsButton_TouchUpInside(object sender, EventArgs e)
        {
            ToggleStates();
        }

        void _customsButton_TouchUpInside(object sender, EventArgs e)
        {
            ToggleStates();
        }
    }
}
