/*
 * Custom 44-point-high bar for the refund point listing: a back button on the left, a title button
 * in the middle showing the selected destination, and a filter button on the right. Title and
 * filter icon are kept in step with the view model by listening to PropertyChanged for
 * SelectedDestination and ActiveFilter. Events are not wired by the constructor; the owner must
 * call SubscribeEvents once after creating the bar and UnsubscribeEvents to detach the same
 * handlers. The title button and the back button both run GoBackCommand, while the filter button
 * runs ShowFilterCommand.
 */
using System.ComponentModel;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using UIKit;
using Colors = LantaVo.iOS.Statics.Colors;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing
{
	public class RefundTrackerPointListingNavigationBar : UIView
	{
		private NavigationBarImageButton _backButton;
		private NavigationBarImageButton _filterButton;
		private NavigationBarImageSearchButton _searchTitleButton;
		private readonly RefundTrackerPointListPresentationViewModel _viewModel;
		private readonly IResourceService _resourceService;

		public RefundTrackerPointListingNavigationBar(IResourceService resourceService, RefundTrackerPointListPresentationViewModel viewModel) : base()
		{
			_viewModel = viewModel;
			_resourceService = resourceService;
			CreateLayout();
		}

		private void CreateLayout()
		{
			BackgroundColor = Colors.RainbowBlue;
			// Disabling autoresizing constraints means the owner must position this bar with Auto
			// Layout.
			TranslatesAutoresizingMaskIntoConstraints = false;

			_searchTitleButton = new NavigationBarImageSearchButton((IResourceService)null, GetTitleBarText(), "");

			_backButton = new NavigationBarImageButton(null, UIImage.FromBundle("icon-back").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate));

			_filterButton = new NavigationBarImageButton(null, UIImage.FromBundle("icon-filteroff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate));
			// The filter button starts hidden; nothing in this class sets Hidden back to false.
			_filterButton.Hidden = true;

			AddSubviews(_searchTitleButton, _backButton, _filterButton);

			this.AddConstraints(this.Height().EqualTo(44));

			// Chain of horizontal constraints: back button 10 points from the left edge, title 10
			// points after it, filter 10 points after the title and 10 points from the right edge,
			// all vertically centred.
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
			_searchTitleButton.SetText(GetTitleBarText(), "");
		}

		/// <summary>
		/// Swaps between the on and off filter icons, both rendered as templates so they take the
		/// bar's tint.
		/// </summary>
		private void SetFilterButton(bool filterActive)
		{
			if (filterActive)
			{
				_filterButton.SetImage(UIImage.FromBundle("icon-filteron").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate));
			}
			else
			{
				_filterButton.SetImage(UIImage.FromBundle("icon-filteroff").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate));
			}
		}

		/// <summary>
		/// A nearby search result shows a localized label; any other destination shows City and
		/// CountryCode, for example City "Oslo" and CountryCode "NO" give "Oslo, NO". A null
		/// destination interpolates as ", ".
		/// </summary>
		private string GetTitleBarText()
		{
			if (_viewModel.SelectedDestination is CustomsAndRefundPointSearchResultNearby)
			{
				return _resourceService.GetString("RefundTrackerPointListLabelNearby");
			}

			return $"{_viewModel.SelectedDestination?.City}, {_viewModel.SelectedDestination?.CountryCode}";
		}

		/// <summary>
		/// Calling this twice without UnsubscribeEvents in between would attach every handler
		/// twice.
		/// </summary>
		public void SubscribeEvents()
		{
			_viewModel.PropertyChanged += ViewModel_PropertyChanged;
			_searchTitleButton.TouchUpInside += OnBack_ButtonHandler;
			_backButton.TouchUpInside += OnBack_ButtonHandler;
			_filterButton.TouchUpInside += FilterButtonPressed;
		}

		/// <summary>
		/// ShowFilterView is true only while ShowFilterCommand runs and is reset to false straight
		/// afterwards.
		/// </summary>
		private void FilterButtonPressed(
			object sender,
			System.EventArgs e)
		{
			_viewModel.ShowFilterView = true;
			_viewModel.ShowFilterCommand.ExecuteAndTrack(null, nameof(FilterButtonPressed));
			_viewModel.ShowFilterView = false;
		}

		private void OnBack_ButtonHandler(object sender, System.EventArgs e)
		{
			_viewModel.GoBackCommand.ExecuteAndTrack(null, nameof(OnBack_ButtonHandler));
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
			// Any filter other than None counts as active and selects the "on" icon.
			SetFilterButton(_viewModel.ActiveFilter != CustomsAndRefundPointsFilter.None);
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// View updates are moved to the main thread, because UIKit views may only be changed
			// there.
			InvokeOnMainThread(() =>
			{
				switch (e.PropertyName)
				{
					// A filter change refreshes both the title and the icon; a destination change
					// only needs the title.
					case nameof(_viewModel.ActiveFilter):
						SetTitleBarText();
						UpdateFilterButton();
						break;
					case nameof(_viewModel.SelectedDestination):
						SetTitleBarText();
						break;
				}
			});
		}
	}
}
