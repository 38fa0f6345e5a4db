/*
 * Shows a city search screen for the discover section. It has a search box, a nearby button and a
 * list that holds either recent destinations or search results, and each row shows a country flag
 * and a styled "city, country" label. User input goes to a presentation view model obtained from
 * the service locator. The list is redrawn on the UI thread whenever the view model raises
 * PropertyChanged for its recent destinations or its search result. Handlers are attached in
 * OnResume and removed in OnPause, so they exist only while the screen is visible. The list keeps
 * a single header row, which shifts every clicked position by one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Svg.Platform;
using FFImageLoading.Work;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.Discover
{
    public class DiscoverCitySearchFragment : FragmentBase
    {
        private LayoutInflater _inflater;
        private DiscoverCitySearchPresentationViewModel _viewModel;
        /// <summary>
        /// Holds the list most recently passed to PopulateList. Item clicks index into it, so it
        /// must stay the same list as the adapter's ItemsSource.
        /// </summary>
        private IList<Portable.Models.Discover.DiscoverCity> _allDestinationCities;
        /// <summary>
        /// Resolved once in the constructor and used to colour the country part of each row label.
        /// </summary>
        private readonly Color _semiBlackColor;
        private TextView _textViewListHeader;
        private Toolbar _toolbar;
        private EditText _editTextSearchInput;
        private Button _buttonNearby;
        private TextView _textViewLabelNoResult;
        private ListView _listViewResult;

        public DiscoverCitySearchFragment()
        {
            _semiBlackColor = Resource.Color.semi_black.GetColor();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view model is fetched only on the first OnCreateView, so a later view recreation
            // of this fragment instance reuses it and the data it has loaded.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverCitySearchPresentationViewModel>();
            }

            _inflater = inflater;
            // The root view is inflated once and cached, so the child views cached by the
            // properties at the end of the class stay valid across OnCreateView calls.
            return _rootView ??= inflater.Inflate(Resource.Layout.DiscoverCitySearchLayout, container, false);
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            EditTextSearchInput.FocusEditText(Activity);
            // Runs after RegisterEvents so the PropertyChanged notifications raised by the init
            // command reach this fragment.
            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            // Runs after the TextChanged handler is removed, so emptying the box does not send
            // another search command.
            ClearInputBoxText();
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        protected override void RegisterEvents()
        {
            ListViewResult.ItemClick += ListViewSearchResultOnItemClick;
            ListViewResult.Touch += ListViewResultOnTouch;
            EditTextSearchInput.TextChanged += EditTextSearchInputOnTextChanged;
            ButtonNearby.Click += ButtonNearbyOnClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewResult.ItemClick -= ListViewSearchResultOnItemClick;
            ListViewResult.Touch -= ListViewResultOnTouch;
            EditTextSearchInput.TextChanged -= EditTextSearchInputOnTextChanged;
            ButtonNearby.Click -= ButtonNearbyOnClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ListViewResultOnTouch(object sender, View.TouchEventArgs touchEventArgs)
        {
            // Leaving the event unhandled lets the list still scroll and deliver item clicks; the
            // touch only hides the keyboard.
            touchEventArgs.Handled = false;
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        /// <summary>
        /// Posts the handling to the UI thread, so the view updates run there whichever thread
        /// raises the event.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs) => Activity.RunOnUiThread(() =>
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(DiscoverCitySearchPresentationViewModel.RecentDestinations):
                    PopulateList(_viewModel.RecentDestinations, true);
                    break;
                case nameof(DiscoverCitySearchPresentationViewModel.SearchResult):
                    PopulateList(_viewModel.SearchResult, false);
                    break;
                case nameof(DiscoverCitySearchPresentationViewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
            }
        });

        private void ListViewSearchResultOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            // need to check if items has recent destination header
            if (itemClickEventArgs.Position > 0)
            {
                ActivityBase.CurrentActivity.CloseKeyboard();
                // Position 0 is the header row, so a click on position 3 maps to
                // _allDestinationCities[2].
                _viewModel.ShowPointsCommand.Execute(_allDestinationCities[itemClickEventArgs.Position - 1]);
            }
        }

        private void ClearInputBoxText()
        {
            EditTextSearchInput.Text = string.Empty;
        }

        private void PopulateList(IList<DiscoverCity> points, bool isRecentDestinations)
        {
            // The no-result label shows only for an empty search result. For recent destinations
            // it stays hidden even when the list is empty. Both operands are bools, so the
            // non-short-circuit | acts as a plain logical or.
            TextViewLabelNoResult.Visibility = points.HasItems() | isRecentDestinations ? ViewStates.Gone : ViewStates.Visible;
            _allDestinationCities = points;
            // The header is added only once. Later calls only change its text, so repeated results
            // do not stack headers.
            if (ListViewResult.HeaderViewsCount < 1)
            {
                if (_inflater.Inflate(Resource.Layout.DiscoverListHeaderLayout, null) is FrameLayout listHeaderView)
                {
                    _textViewListHeader = listHeaderView.FindViewById<TextView>(Resource.Id.textViewListHeader);
                    ListViewResult.AddHeaderView(listHeaderView);
                }
            }

            _textViewListHeader.Text = Resources.GetString(isRecentDestinations ? Resource.String.DiscoverAllDestinationRecent : Resource.String.DiscoverAllDestinationSearchResult);
            // A new adapter is created on every call, so the whole list is rebound rather than
            // updated in place.
            ListViewResult.Adapter = new DynamicAdapter<DiscoverCity>
            {
                ItemsSource = _allDestinationCities,
                GetViewDelegate = GetViewDelegate
            };
        }

        private View GetViewDelegate(int position, DiscoverCity dataContext, View recycledView)
        {
            // Reuses the recycled row when the list supplies one and inflates a new row otherwise.
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.DiscoverSearchResultRowLayout, null);
            }

            // Loads the flag as an SVG from the app bundle by lower-cased country code, so DE
            // becomes CountryFlags/de.svg. The PNG placeholder shows while it loads.
            ImageService.Instance
                .LoadFileFromApplicationBundle($"CountryFlags/{dataContext.CountryCode.ToLower()}.svg")
                .LoadingPlaceholder("icon_flag_placeholder.png", ImageSource.ApplicationBundle)
                .WithCustomDataResolver(new SvgDataResolver())
                .Into(recycledView.FindViewById<FFImageLoading.Views.ImageViewAsync>(Resource.Id.imageViewSearchResultFlag));

            var cityName = dataContext.DisplayCityName?.Trim();
            var fullDisplayName = string.Format("{0}, {1}", cityName, dataContext.CountryName?.Trim());
            var fullDisplayNameStyled = new SpannableString(fullDisplayName);
            // Colours everything after the city name. For Paris and France the text is "Paris,
            // France" (13 characters), and the span runs from 5 to 13, covering ", France".
            fullDisplayNameStyled.SetSpan(new ForegroundColorSpan(_semiBlackColor), cityName.Length, fullDisplayName.Length, SpanTypes.ExclusiveExclusive);
            recycledView.FindViewById<TextView>(Resource.Id.textViewSearchResultCityName).SetText(fullDisplayNameStyled, TextView.BufferType.Normal);

            return recycledView;
        }

        private void ButtonNearbyOnClick(object sender, System.EventArgs e)
        {
            ActivityBase.CurrentActivity.CloseKeyboard();
            _viewModel.UseNearbyLocationCommand.Execute();
        }

        private void EditTextSearchInputOnTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Every text change, including deletions, sends the whole current text to the search
            // command.
            _viewModel.SearchPointCommand.Execute(EditTextSearchInput.Text);
        }

        /// <summary>
        /// Each child view is looked up in _rootView on first access and then cached, so these
        /// properties need OnCreateView to have run first.
        /// </summary>
        private Toolbar Toolbar => _toolbar ??= _rootView.FindViewById<Toolbar>(Resource.Id.toolbar);
        private EditText EditTextSearchInput => _editTextSearchInput ??= _rootView.FindViewById<EditText>(Resource.Id.editTextSearchInput);
        private Button ButtonNearby => _buttonNearby ??= _rootView.FindViewById<Button>(Resource.Id.buttonNearby);
        private TextView TextViewLabelNoResult => _textViewLabelNoResult ??= _rootView.FindViewById<TextView>(Resource.Id.textViewLabelNoResult);
        private ListView ListViewResult => _listViewResult ??= _rootView.FindViewById<ListView>(Resource.Id.listViewResult);
    }
}
