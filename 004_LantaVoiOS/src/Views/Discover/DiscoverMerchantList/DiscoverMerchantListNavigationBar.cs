/*
 * Draws a 44-point custom bar for the merchant list. It has a back button on the left, a tappable
 * title showing the selected city or a nearby label, and a filter button on the right that starts
 * hidden. The owner calls SubscribeEvents and UnsubscribeEvents as a pair. While subscribed,
 * changes to ActiveFilter, SelectedCity and FilterCategories on the view model update the title,
 * the filter icon and the filter button's visibility on the main thread. Taps on the title or the
 * back button run GoBackCommand, and taps on the filter button run ShowFilterCommand.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantList
{
    public class DiscoverMerchantListNavigationBar : UIView
    {
        private NavigationBarImageButton _backButton;
        private NavigationBarImageButton _filterButton;
        private NavigationBarImageSearchButton _searchTitleButton;

        private readonly DiscoverMerchantListPresentationViewModel _viewModel;
        private readonly IResourceService _resourceService;

        public DiscoverMerchantListNavigationBar(IResourceService resourceService, DiscoverMerchantListPresentationViewModel viewModel)
        {
            // Layout is driven by constraints, such as the fixed height added in CreateLayout,
            // rather than by the autoresizing mask.
            TranslatesAutoresizingMaskIntoConstraints = false;
            _viewModel = viewModel;
            _resourceService = resourceService;
            CreateLayout();
        }

        private void CreateLayout()
        {
            BackgroundColor = Colors.RainbowBlue;
            // The first title always uses the non-nearby prefix without a trailing space;
            // SetTitleBarText replaces both once it is called.
            _searchTitleButton = new NavigationBarImageSearchButton(null, GetTitleBarText(), _resourceService.GetString("DiscoverMerchantListFilterBarLabelPrefix"));
            _backButton = new NavigationBarImageButton(null, UIImage.FromBundle("icon-back").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal));
            _filterButton = new NavigationBarImageButton(null, UIImage.FromBundle("icon-filteroff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal));
            // Stays hidden until a FilterCategories change lets SetFilterButtonVisibility show it.
            _filterButton.Hidden = true;

            AddSubviews(_searchTitleButton, _backButton, _filterButton);

            this.AddConstraints(
                this.Height().EqualTo(44)
           );

            // The three buttons form one horizontal chain with 10-point gaps, running from 10
            // points inside the left edge to 10 points inside the right edge, and each is centered
            // vertically.
            this.AddConstraints(
                _backButton.AtLeftOf(this, 10),
                _searchTitleButton.ToRightOf(_backButton, 10),
                _filterButton.ToRightOf(_searchTitleButton, 10),
                _filterButton.AtRightOf(this, 10),
                _backButton.WithSameCenterY(this),
                _filterButton.WithSameCenterY(this),
                _searchTitleButton.WithSameCenterY(this)
           );
        }

        public void SetTitleBarText()
        {
            // A nearby selection picks the nearby prefix key; any other value, including null,
            // uses the regular prefix key.
            var titleKey = _viewModel.SelectedCity is Portable.Models.Discover.DiscoverCityNearby ? "DiscoverMerchantListFilterBarNearbyLabelPrefix" :
                "DiscoverMerchantListFilterBarLabelPrefix";
            var prefix = _resourceService.GetString(titleKey);
            _searchTitleButton.SetText(GetTitleBarText(), prefix + " ");
        }

        private void SetFilterButton(bool filterActive)
        {
            if (filterActive)
            {
                _filterButton.SetImage(UIImage.FromBundle("icon-filteron").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal));
            }
            else
            {
                _filterButton.SetImage(UIImage.FromBundle("icon-filteroff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal));
            }
        }

        private void SetFilterButtonVisibility()
        {
            // Hidden only when the list exists and is empty. A null list gives null == false,
            // which is false, so the button shows. An empty list makes Any() false, so it hides. A
            // non-empty list shows it.
            _filterButton.Hidden = _viewModel.FilterCategories?.Any() == false;
        }

        private string GetTitleBarText()
        {
            // A nearby selection returns the localized nearby label. Otherwise the result is
            // "name, code": DisplayCityName "Lyon" and CountryCode "FR" give "Lyon, FR", and a
            // null city gives just ", ".
            if (_viewModel.SelectedCity is Portable.Models.Discover.DiscoverCityNearby)
            {
                return _resourceService.GetString("DiscoverMerchantListLabelNearby");
            }

            return _viewModel.SelectedCity?.DisplayCityName + ", " + _viewModel.SelectedCity?.CountryCode;
        }

        /// <summary>
        /// Must be matched by UnsubscribeEvents, because the view model's event keeps a reference
        /// to this view through the handler.
        /// </summary>
        public void SubscribeEvents()
        {
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;

            // The title button and the back button share one handler, so both navigate back.
            _searchTitleButton.TouchUpInside += OnBack_ButtonHandler;
            _backButton.TouchUpInside += OnBack_ButtonHandler;
            _filterButton.TouchUpInside += FilterButtonPressed;
        }

        private void FilterButtonPressed(object sender, EventArgs e)
        {
            _viewModel.ShowFilterCommand.ExecuteAndTrack();
        }

        private void OnBack_ButtonHandler(object sender, EventArgs e)
        {            
            _viewModel.GoBackCommand.ExecuteAndTrack();
        }

        public void UnsubscribeEvents()
        {
            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;

            _searchTitleButton.TouchUpInside -= OnBack_ButtonHandler;
            _backButton.TouchUpInside -= OnBack_ButtonHandler;
            _filterButton.TouchUpInside -= FilterButtonPressed;
        }

        public void UpdateFilterButton()
        {
            // Any non-empty ActiveFilter switches to icon-filteron; a null or empty one restores
            // icon-filteroff.
            SetFilterButton(!string.IsNullOrEmpty(_viewModel.ActiveFilter));
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matching uses the raw property name strings, and any other property name is ignored.
            // An ActiveFilter change refreshes both the title and the icon.
            InvokeOnMainThread(() =>
            {
                if (e.PropertyName == "ActiveFilter")
                {
                    SetTitleBarText();
                    UpdateFilterButton();
                }
                else if (e.PropertyName == "SelectedCity")
                {
                    SetTitleBarText();
                }
                else if (e.PropertyName == "FilterCategories")
                {
                    SetFilterButtonVisibility();
                }             
            });
        }
    }
}
