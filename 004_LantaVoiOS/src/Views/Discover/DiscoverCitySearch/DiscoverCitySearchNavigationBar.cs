/*
 * Builds the top bar of the city search screen and turns its input into view model commands. Each
 * text change sets the shared result source's ShowResults flag from whether the text is empty,
 * then runs the search command with that text. The cancel button runs the go-back command.
 * Handlers are attached only by SubscribeEvents and removed by UnsubscribeEvents, so calling
 * SubscribeEvents twice without unsubscribing attaches each handler twice.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverCitySearch
{
    /// <summary>
    /// Search header for cities: a search bar with a cancel button on its right, on a blue
    /// 44-point strip. Typing searches and switches the result source to the results.
    /// </summary>
    public class DiscoverCitySearchNavigationBar : UIView
    {
        private readonly DiscoverCitySearchPresentationViewModel _viewModel;
        private readonly DiscoverCitySearchResultSource _source;
        private readonly SearchBar _searchBar;
        private readonly NavigationBarTextButton _cancelButton;

        public DiscoverCitySearchNavigationBar(IResourceService resourceService, DiscoverCitySearchPresentationViewModel viewModel, DiscoverCitySearchResultSource source)
        {
            _viewModel = viewModel;
            // Shared with the table. This bar sets its ShowResults flag but does not call
            // LoadItems or reload the table.
            _source = source;

            TranslatesAutoresizingMaskIntoConstraints = false;
            BackgroundColor = Colors.RainbowBlue;

            _searchBar = new SearchBar(resourceService.GetString("DiscoverCitySearchBarPlaceholder"));
            _cancelButton = new NavigationBarTextButton(resourceService, "DiscoverCitySearchNavBarCancelButton");

            AddSubviews(_searchBar, _cancelButton);

            this.AddConstraints(this.Height().EqualTo(44));
            // The search bar runs from 10 points in on the left up to the cancel button, which
            // keeps 10 points from the right edge. Both are centred vertically in the 44-point
            // strip.
            this.AddConstraints(
                _searchBar.Height().EqualTo(44),
                _searchBar.WithSameCenterY(this),
                _searchBar.AtLeftOf(this, 10),
                _cancelButton.ToRightOf(_searchBar),
                _cancelButton.WithSameCenterY(this),
                _cancelButton.AtRightOf(this, 10));
        }

        /// <summary>
        /// Pair with UnsubscribeEvents.
        /// </summary>
        public void SubscribeEvents()
        {
            _searchBar.TextChanged += SearchBar_TextChanged;
            _cancelButton.TouchUpInside += CancelButton_TouchUpInside;
        }

        public void UnsubscribeEvents()
        {
            _searchBar.TextChanged -= SearchBar_TextChanged;
            _cancelButton.TouchUpInside -= CancelButton_TouchUpInside;
        }

        public void SearchBarResignFirstResponder()
        {
            _searchBar.ResignFirstResponder();
        }

        public void SearchBarBecomesFirstResponder()
        {
            _searchBar.BecomeFirstResponder();
        }

        private void SearchBar_TextChanged(object sender, UISearchBarTextChangedEventArgs e)
        {
            var searchText = e.SearchText;
            // Example: clearing the field sets ShowResults to false, so the table switches back to
            // recent destinations. Any other text selects search results.
            _source.ShowResults = !string.IsNullOrEmpty(searchText);
            // The search still runs when the text is empty.
            _viewModel.SearchPointCommand.ExecuteAndTrack(searchText, nameof(SearchBar_TextChanged));
        }

        private void CancelButton_TouchUpInside(object sender, EventArgs e)
        {
            // Passes null as the command parameter, together with this handler's name.
            _viewModel.GoBackCommand.ExecuteAndTrack(null, nameof(CancelButton_TouchUpInside));
        }
    }
}
