/*
 * Shows the Discover merchant list for the selected city as a searchable, filterable list view,
 * backed by a presentation view model resolved from the service locator. OnCreateView creates the
 * view model and root view once and reuses them, and OnResume attaches all event handlers, then
 * either re-runs the view model's init command or repopulates the list from its merchants. While
 * the fragment is resumed, view model property changes are applied on the UI thread: merchants
 * rebuild the adapter, the active filter adds or removes a list header, and the busy flag drives
 * the empty-state text. Item clicks index into the same merchant list the adapter was built from,
 * shifted by one when the filter header is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;
using FFImageLoading;

namespace LantaVo.Droid.Fragments.Discover
{
    public class DiscoverMerchantListFragment : FragmentBase
    {
        #region fields

        private LayoutInflater _inflater;
        private DiscoverMerchantListPresentationViewModel _viewModel;
        /// <summary>
        /// The list the current adapter was built from; item clicks index into it, so it must be
        /// replaced whenever the adapter is.
        /// </summary>
        private IList<DiscoverMerchant> _allMerchants;
        /// <summary>
        /// City used at the last init, compared in OnResume to decide whether the view model must
        /// be initialised again.
        /// </summary>
        private DiscoverCity _lastSelectedCity;
        /// <summary>
        /// Filter applied when the list was last shown, set in UpdateUiForFilterState; OnResume
        /// repopulates when it differs from the view model's filter.
        /// </summary>
        private string _lastActiveFilter;

        private string _storesFormatLabel;
        private string _storesInLabel;
        private string _storesLabel;

        //Headerview
        private FrameLayout _listHeaderFrame;
        private TextView _textViewListHeader;

        //ui elements
        private Toolbar _toolbar;
        private Button _buttonHeader;
        private ImageButton _buttonFilter;
        private EditText _editTextSearchInput;
        private ListView _listViewResultList;
        private TextView _textViewNoEntryFound;
        private TextView _textViewHeader;
        private Button _buttonShowMap;
        private RelativeLayout _relativeLayoutToolbarContent;

        #endregion

        #region overrides

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            //non UI elements
            if (_viewModel == null)
            {
                // Resolved only once, so the view model and its state outlive a recreated view.
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantListPresentationViewModel>();
            }

            _inflater = inflater;

            if (_rootView == null)
            {
                // The root view is inflated only on the first call and reused afterwards, so the
                // lazily cached control properties below stay valid.
                _rootView = inflater.Inflate(Resource.Layout.Fragment_Discover_MerchantList, container, false);
            }

            _storesFormatLabel = Resources.GetString(Resource.String.Discover_StoresFormat);
            _storesInLabel = Resources.GetString(Resource.String.Discover_StoresIn);
            _storesLabel = Resources.GetString(Resource.String.Discover_Stores);

            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            // Reuses a view with id key if the root view already holds one, otherwise inflates a
            // new header frame; it is only attached to the list while a filter is active.
            _listHeaderFrame = _rootView.FindViewById<FrameLayout>(Resource.Id.key) ??
                               _inflater.Inflate(Resource.Layout.Control_DiscoverMerchantList_Header, null) as FrameLayout;
            _textViewListHeader = _listHeaderFrame.FindViewById<TextView>(Resource.Id.FilterLabel);

            // A missing city or a city changed since the last init means the view model must
            // reload; the city is remembered afterwards for the next resume.
            if (_viewModel.SelectedCity == null || _viewModel.SelectedCity != _lastSelectedCity)
            {
                _viewModel.InitCommand.Execute();
                _lastSelectedCity = _viewModel.SelectedCity;
            }
            else if (!_allMerchants.HasItems() || _lastActiveFilter != _viewModel.ActiveFilter)
            {
                // Same city: the list is only rebuilt when nothing is cached yet or the filter
                // changed while the fragment was paused.
                PopulateList(_viewModel.Merchants);
            }

            UpdateUiForFilterState(_viewModel.ActiveFilter);
            ListViewResultList.RequestFocus();
            SetNotEntryFoundView(_viewModel.Merchants);

            // Runs after SetNotEntryFoundView, which can only show the map button when
            // HideMapButton is false, so the button stays hidden here.
            if (_viewModel.HideMapButton)
            {
                ButtonShowMap.Visibility = ViewStates.Gone;
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Handlers are attached in OnResume and removed here, so resuming again never adds a
            // second copy of any handler.
            UnregisterEvents();

            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        #endregion

        #region methods

        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            ListViewResultList.ItemClick += ListViewResultListOnItemClick;
            ButtonFilter.Click += ButtonFilterOnClick;
            ButtonHeader.Click += ButtonHeaderOnClick;
            ButtonShowMap.Click += ButtonShowMapOnClick;
            EditTextSearchInput.TextChanged += EditTextSearchInputOnTextChanged;
            EditTextSearchInput.EditorAction += EditTextSearchInputOnEditorAction;
            ListViewResultList.Touch += ListViewResultListOnTouch;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewResultList.ItemClick -= ListViewResultListOnItemClick;
            ButtonFilter.Click -= ButtonFilterOnClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            ButtonHeader.Click -= ButtonHeaderOnClick;
            ButtonShowMap.Click -= ButtonShowMapOnClick;
            EditTextSearchInput.TextChanged -= EditTextSearchInputOnTextChanged;
            EditTextSearchInput.EditorAction -= EditTextSearchInputOnEditorAction;
            ListViewResultList.Touch -= ListViewResultListOnTouch;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void EditTextSearchInputOnEditorAction(object sender, TextView.EditorActionEventArgs editorActionEventArgs)
        {
            // Left unhandled so the editor's default action still runs; closing the keyboard is an
            // extra step.
            editorActionEventArgs.Handled = false;
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        private void ListViewResultListOnTouch(object sender, View.TouchEventArgs touchEventArgs)
        {
            // Not marked handled, so the list still scrolls and receives clicks after the keyboard
            // is closed.
            touchEventArgs.Handled = false;
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        private void ButtonShowMapOnClick(object sender, EventArgs e)
        {
            _viewModel.ShowMapCommand.Execute();
        }

        private void EditTextSearchInputOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            // Each edit runs the search with the full current text, not only the changed part.
            _viewModel.SearchMerchantsCommand.Execute(EditTextSearchInput.Text);
        }

        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // All view updates are posted to the UI thread, whatever thread raised the property
            // change.
            Activity.RunOnUiThread(
                () =>
                {
                    switch (propertyChangedEventArgs.PropertyName)
                    {
                        case nameof(_viewModel.Merchants):
                            {
                                PopulateList(_viewModel.Merchants);
                                break;
                            }
                        case nameof(_viewModel.ActiveFilter):
                            {
                                UpdateUiForFilterState(_viewModel.ActiveFilter);
                                break;
                            }
                        case nameof(_viewModel.SelectedCity):
                            {
                                UpdateHeader(_viewModel.SelectedCity);
                                break;
                            }
                        case nameof(_viewModel.IsBusy):
                            {
                                // The empty-state text is only shown when not busy, so it is
                                // re-evaluated once loading ends; while busy it keeps its previous
                                // state.
                                HandleLoadingIndicator(_viewModel.IsBusy);

                                if (!_viewModel.IsBusy)
                                {
                                    SetNotEntryFoundView(_viewModel.Merchants);
                                }

                                break;
                            }

                    }
                });
        }

        private void UpdateHeader(DiscoverCity selectedCity)
        {
            // The nearby pseudo-city gets a generic label instead of a city name.
            if (selectedCity is DiscoverCityNearby)
            {
                TextViewHeader.Text = $"{_storesLabel} {Resources.GetString(Resource.String.Discover_CityName_Nearby)}";
            }
            else
            {
                TextViewHeader.Text = $"{_storesInLabel} {selectedCity.DisplayCityName}";
            }
        }

        private void ButtonHeaderOnClick(object sender, EventArgs eventArgs)
        {
            // The header button behaves like the system back button.
            Activity.OnBackPressed();
        }

        private void ButtonFilterOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowFilterCommand.Execute();
        }

        private void ListViewResultListOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            ActivityBase.CurrentActivity.CloseKeyboard();

            var index = itemClickEventArgs.Position;

            // With the filter header attached, position 0 is the header and merchants start at
            // position 1; for example position 3 opens _allMerchants[2], and position 0 or
            // positions beyond the merchant count do nothing.
            if (ListViewResultList.HeaderViewsCount > 0)
            {
                if (index > 0 && index <= _allMerchants.Count)
                {
                    var merchant = _allMerchants[index - 1];

                    _viewModel.ShowPointDetailsCommand.Execute(merchant);
                }
            }
            else if (index < _allMerchants.Count)
            {
                var merchant = _allMerchants[index];

                _viewModel.ShowPointDetailsCommand.Execute(merchant);
            }
        }

        private void PopulateList(IList<DiscoverMerchant> merchants)
        {
            _allMerchants = merchants;
            SetNotEntryFoundView(merchants);

            // A new adapter is built on each call rather than updating the old one, keeping it in
            // step with _allMerchants.
            ListViewResultList.Adapter = new DynamicAdapter<DiscoverMerchant>
            {
                ItemsSource = _allMerchants,
                GetViewDelegate = GetViewDelegate
            };
        }

        /// <summary>
        /// Empty list and not busy: shows the no-entry text and hides the map button; empty and
        /// busy: leaves both unchanged until IsBusy turns false.
        /// </summary>
        private void SetNotEntryFoundView(IList<DiscoverMerchant> merchants)
        {
            //set list not empty text view
            if (merchants.HasItems())
            {
                TextViewNoEntryFound.Visibility = ViewStates.Gone;

                if (!_viewModel.HideMapButton)
                {
                    ButtonShowMap.Visibility = ViewStates.Visible;
                }
            }
            else if (!_viewModel.IsBusy)
            {
                // Copies the text view's current layout parameters so only the margins change; the
                // top margin uses the with-header dimension when the filter header sits above the
                // list.
                var layoutParams = new FrameLayout.LayoutParams(TextViewNoEntryFound.LayoutParameters);
                layoutParams.LeftMargin = Resources.GetDimensionPixelSize(Resource.Dimension.discover_noEntryFound_margin);
                layoutParams.TopMargin = Resources.GetDimensionPixelSize(ListViewResultList.HeaderViewsCount > 0
                    ? Resource.Dimension.discover_noEntryFound_with_header_margin
                    : Resource.Dimension.discover_noEntryFound_margin);

                TextViewNoEntryFound.LayoutParameters = layoutParams;
                TextViewNoEntryFound.Visibility = ViewStates.Visible;
                ButtonShowMap.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Standard list recycling: a view is inflated only when the list has none to reuse, then
        /// every field is overwritten so no values from a previous merchant remain.
        /// </summary>
        private View GetViewDelegate(int position, DiscoverMerchant dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.Item_DiscoverMerchantList, null);
            }

            var textViewMerchantName = recycledView.FindViewById<TextView>(Resource.Id.TextView_MerchantName);
            var textViewTopBrands = recycledView.FindViewById<TextView>(Resource.Id.TextView_MerchantBrandList);
            var textViewAddress = recycledView.FindViewById<TextView>(Resource.Id.TextView_MerchantAddress);
            var textViewDistance = recycledView.FindViewById<TextView>(Resource.Id.TextView_Distance);
            var imageButton = recycledView.FindViewById<ImageView>(Resource.Id.ImageView_NavigationMarker);

            textViewMerchantName.Text = dataContext.MerchantName;

            // Visibility is set in both branches because a recycled row may have been hidden or
            // shown for another merchant.
            if (!string.IsNullOrEmpty(dataContext.TopBrands))
            {
                textViewTopBrands.Visibility = ViewStates.Visible;

                //set merchant brands text view text
                textViewTopBrands.Text = dataContext.TopBrands;
            }
            else
            {
                textViewTopBrands.Visibility = ViewStates.Gone;
            }

            if (dataContext.Address.HasItems())
            {
                // Address lines are joined on one line with commas and line breaks inside them
                // become spaces, e.g. lines "A" and "B\nC" give "A, B C".
                textViewAddress.Text = String.Join(", ", dataContext.Address).Replace(Environment.NewLine, " ");
            }
            else
            {
                textViewAddress.Text = string.Empty;
            }

            // Distance and marker show only for a positive distance; zero or negative hides both.
            if (dataContext.DistanceToOwnLocation > default(double))
            {
                textViewDistance.Text = $"{dataContext.DistanceToOwnLocation.FormatKm()} {Resources.GetString(Resource.String.Common_Kilometers)}";
                imageButton.Visibility = ViewStates.Visible;
                textViewDistance.Visibility = ViewStates.Visible;
            }
            else
            {
                imageButton.Visibility = ViewStates.Gone;
                textViewDistance.Visibility = ViewStates.Gone;
            }

            return recycledView;
        }

        private void UpdateUiForFilterState(string activeFilter)
        {
            // A null, empty or whitespace filter counts as no filter and is stored as empty so
            // OnResume's comparison stays consistent.
            if (string.IsNullOrWhiteSpace(activeFilter))
            {
                _lastActiveFilter = string.Empty;

                if (ListViewResultList.HeaderViewsCount > 0)
                {
                    // The header is removed only when one is attached, since this runs on every
                    // resume and filter change.
                    ListViewResultList.RemoveHeaderView(_listHeaderFrame);
                }

                ButtonFilter.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.discover_filter_off, Activity.Theme));
            }
            else
            {
                _lastActiveFilter = activeFilter;
                // The header text puts the filter name into the stores format string.
                _textViewListHeader.Text = string.Format(_storesFormatLabel, activeFilter);
                ButtonFilter.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.discover_filter_on, Activity.Theme));

                // Added only once; a second header would shift the item click mapping by two.
                if (ListViewResultList.HeaderViewsCount == 0)
                {
                    ListViewResultList.AddHeaderView(_listHeaderFrame);
                }
            }

            // The filter button is hidden when the view model offers no filter categories,
            // whatever the active filter.
            ButtonFilter.Visibility = _viewModel.FilterCategories.HasItems()
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        #endregion

        #region properties

        /// <summary>
        /// Each control is looked up in the root view on first use and cached, so these properties
        /// are only valid after OnCreateView has created _rootView.
        /// </summary>
        private Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.Toolbar));
        private Button ButtonHeader => _buttonHeader ?? (_buttonHeader = _rootView.FindViewById<Button>(Resource.Id.Button_ToolbarHeader));
        private ImageButton ButtonFilter => _buttonFilter ?? (_buttonFilter = _rootView.FindViewById<ImageButton>(Resource.Id.Button_Filter));
        private EditText EditTextSearchInput => _editTextSearchInput ?? (_editTextSearchInput = _rootView.FindViewById<EditText>(Resource.Id.EditText_SearchInput));
        private ListView ListViewResultList => _listViewResultList ?? (_listViewResultList = _rootView.FindViewById<ListView>(Resource.Id.ListView_ResultList));
        private TextView TextViewNoEntryFound => _textViewNoEntryFound ?? (_textViewNoEntryFound = _rootView.FindViewById<TextView>(Resource.Id.TextView_NoEntryFound));
        private TextView TextViewHeader => _textViewHeader ?? (_textViewHeader = _rootView.FindViewById<TextView>(Resource.Id.TextView_Header));
        private Button ButtonShowMap => _buttonShowMap ?? (_buttonShowMap = _rootView.FindViewById<Button>(Resource.Id.Button_ShowMap));
        private RelativeLayout RelativeLayoutToolbarContent => _relativeLayoutToolbarContent ?? (_relativeLayoutToolbarContent = _rootView.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout_Toolbar_Content));

        #endregion

    }
}
