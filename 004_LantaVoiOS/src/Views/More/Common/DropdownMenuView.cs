using System;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.More.Common.Dropdown;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.More;
using UIKit;

namespace LantaVo.iOS.Views.More.Common
{
    /// <summary>
    /// Country chooser: a bar with the selected country's flag and name and a dropdown arrow.
    /// Tapping the bar opens or closes the list of the view model's countries, drawn over what
    /// lies below the bar; choosing a row closes the list and raises OnItemSelected.
    /// </summary>
    public class DropdownMenuView : UIView
    {
        private const int VisibleRows = 6;

        private readonly CountryDropDownViewModel _viewModel;
        private readonly DropdownMenuConfiguration _configuration = new DropdownMenuConfiguration();
        private readonly UIImageView _flagImage;
        private readonly ParagraphLabel _countryNameLabel;
        private DropdownMenuTableView _menuTable;
        private bool _isOpen;

        /// <summary>
        /// Raised when the bar is tapped, before the list opens or closes.
        /// </summary>
        public event EventHandler Clicked;

        public event EventHandler<DestinationInfo> OnItemSelected;

        /// <summary>
        /// The inset is the space left and right of the bar's content.
        /// </summary>
        public DropdownMenuView(CGRect frame, nfloat inset, CountryDropDownViewModel viewModel) : base(frame)
        {
            _viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));

            BackgroundColor = UIColor.White;
            ClipsToBounds = false;

            _flagImage = new UIImageView()
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.ScaleAspectFit);
            _countryNameLabel = new ParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithTextColor(UIColor.Black.ColorWithAlpha(0.87f));
            var arrowImage = new UIImageView(Icons.IconDropdown)
                .WithAutoLayoutEnabled()
                .WithContentMode(UIViewContentMode.Center);
            var barButton = UIButton.FromType(UIButtonType.Custom).WithAutoLayoutEnabled();
            barButton.TouchUpInside += BarButtonOnTouchUpInside;

            this.EmbedSubviews(_flagImage, _countryNameLabel, arrowImage, barButton);
            this.AddConstraints(
                _flagImage.AtLeftOf(this, inset),
                _flagImage.WithSameCenterY(this),
                _flagImage.Width().EqualTo(32),
                _countryNameLabel.ToRightOf(_flagImage, 15),
                _countryNameLabel.WithSameCenterY(this),
                arrowImage.AtRightOf(this, inset),
                arrowImage.WithSameCenterY(this),
                barButton.AtLeftOf(this),
                barButton.AtRightOf(this),
                barButton.AtTopOf(this),
                barButton.Height().EqualTo(frame.Height));
        }

        /// <summary>
        /// Rebuilds the list from the view model's countries, open or closed as the view model's
        /// ShouldShowList says.
        /// </summary>
        public void LoadCountryViewData()
        {
            _menuTable?.RemoveFromSuperview();

            var countries = _viewModel.PossibleCountries?.ToList() ?? new System.Collections.Generic.List<DestinationInfo>();
            var height = Math.Min(countries.Count, VisibleRows) * _configuration.RowHeight;

            _menuTable = new DropdownMenuTableView(new CGRect(0, Frame.Height, Frame.Width, height), countries, _configuration)
            {
                BackgroundColor = UIColor.White,
                Hidden = true
            };
            _menuTable.ItemSelected += MenuTableOnItemSelected;
            AddSubview(_menuTable);

            _isOpen = false;
            OpenOrCloseMenu(_viewModel.ShouldShowList);
        }

        public void UpdateSelectedCountry(DestinationInfo country)
        {
            _countryNameLabel.Text = country?.Country ?? string.Empty;

            if (!string.IsNullOrEmpty(country?.CountryCode))
            {
                _flagImage.LoadCountryFlag("icon-flag-placeholder.png", country.CountryCode.ToLower(), this);
            }
        }

        public void OpenOrCloseMenu(bool open)
        {
            _isOpen = open && _menuTable != null;

            if (_menuTable != null)
            {
                _menuTable.Hidden = !_isOpen;
            }

            if (_isOpen)
            {
                // Drawn above the views that follow the bar in its superview.
                Superview?.BringSubviewToFront(this);
            }
        }

        /// <summary>
        /// The open list lies outside the bar's bounds; it still takes the touches that land on it.
        /// </summary>
        public override bool PointInside(CGPoint point, UIEvent uievent)
        {
            if (_isOpen && _menuTable.Frame.Contains(point))
            {
                return true;
            }

            return base.PointInside(point, uievent);
        }

        private void BarButtonOnTouchUpInside(object sender, EventArgs e)
        {
            Clicked?.Invoke(this, EventArgs.Empty);

            _viewModel.ShouldShowList = !_isOpen;
            OpenOrCloseMenu(_viewModel.ShouldShowList);
        }

        private void MenuTableOnItemSelected(object sender, ItemSelectedEventArgs e)
        {
            _viewModel.ShouldShowList = false;
            OpenOrCloseMenu(false);

            OnItemSelected?.Invoke(this, e.Item);
        }
    }
}
