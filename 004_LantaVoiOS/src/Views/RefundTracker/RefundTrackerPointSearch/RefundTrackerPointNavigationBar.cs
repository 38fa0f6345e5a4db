/*
 * Builds a 44-point blue bar that holds a search field and a cancel button side by side, and links
 * them to the point search view model. Typing updates the shared result source's ShowResults flag
 * and runs the search command with the new text. The cancel button runs the go-back command.
 * Neither handler is attached by the constructor: the owner must call SubscribeEvents to wire
 * them, and should pair it with UnsubscribeEvents.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Resources;
using LantaVo.Portable.RefundTracker;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointSearch
{
    public class RefundTrackerPointNavigationBar : UIView
    {
        private readonly IResourceService _resourceService;
        private readonly RefundTrackerPointSearchPresentationViewModel _viewModel;
        /// <summary>
        /// Shared with whatever list shows the search results; this bar only writes its ShowResults
        /// flag.
        /// </summary>
        private readonly RefundTrackerPointSearchResultSource _source;
        private SearchBar _searchBar;
        private NavigationBarTextButton _cancelButton;

        public RefundTrackerPointNavigationBar
            (
                IResourceService resourceService,
                RefundTrackerPointSearchPresentationViewModel viewModel,
                RefundTrackerPointSearchResultSource source
            )
        {
            _viewModel = viewModel;
            _resourceService = resourceService;
            _source = source;

            // The bar takes no frame-based layout, so the parent must place it with constraints.
            TranslatesAutoresizingMaskIntoConstraints = false;
            BackgroundColor = Colors.RainbowBlue;

            _searchBar = new SearchBar
                                    (
                                        resourceService.GetString("RefundTrackerPointSearchBarPlaceholder")
                                    );

            _cancelButton = new NavigationBarTextButton(_resourceService, "CommonLabelCancel");

            AddSubviews(_searchBar, _cancelButton);

            // The bar and the search bar share the fixed 44-point height, and both children are
            // centred vertically in it.
            this.AddConstraints
                (
                    this.Height().EqualTo(44)
                );

            // The search bar is pinned 10 points from the left and the cancel button 10 points
            // from the right, with the button placed right after the search bar, so the search bar
            // takes the width left between them.
            this.AddConstraints
                (
                    _searchBar.Height().EqualTo(44),
                    _searchBar.WithSameCenterY(this),
                    _searchBar.AtLeftOf(this, 10),

                    _cancelButton.ToRightOf(_searchBar),
                    _cancelButton.WithSameCenterY(this),
                    _cancelButton.AtRightOf(this, 10)
                );
        }

        /// <summary>
        /// Each call adds the handlers again, so calling it twice without UnsubscribeEvents in
        /// between would run the search twice per keystroke.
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

        private void SearchBar_TextChanged(object sender, UISearchBarTextChangedEventArgs e)
        {

            try
            {
                var searchText = e.SearchText;
                // An empty or null text hides results ("" gives false), and any other text shows
                // them ("ber" gives true); the text is still sent to the search command in both
                // cases.
                _source.ShowResults = string.IsNullOrEmpty(searchText) is false;
                // Any exception from the flag update or the command is caught here and goes no
                // further than this handler.
                _viewModel.SearchPointCommand.ExecuteAndTrack(searchText, nameof(SearchBar_TextChanged));
            }
            catch (Exception)
            {

            }

        }

        public void SearchBarResignFirstResponder()
        {
            // The null-conditional only matters if the field were cleared, because the constructor
            // always sets it.
            _searchBar?.ResignFirstResponder();
        }

        public void SearchBarBecomesFirstResponder()
        {
            _searchBar?.BecomeFirstResponder();
        }

        private void CancelButton_TouchUpInside(object sender, EventArgs e)
        {
            // The go-back command takes no parameter, so null is passed.
            _viewModel.GoBackCommand.ExecuteAndTrack(null, nameof(CancelButton_TouchUpInside));
        }
    }
}
