/*
 * Lets the user search customs and refund points by typing, or ask for points near their location,
 * and shows the results in a list under one header. Each keystroke is sent to the view model. The
 * view model's property changes come back through `ViewModelOnPropertyChanged` and repopulate the
 * list, either with the most-used recent destinations or with search results. `_allRefundPoints`
 * holds whichever list is shown, so item taps can be mapped back to a point. Events are attached
 * only between resume and pause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Svg.Platform;
using FFImageLoading.Views;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Activities.Home;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Common;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.RefundTracker
{
    public class RefundTrackerPointSearchFragment : FragmentBase
    {
        #region UI controls

        private Toolbar _toolbar;
        private Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.toolBar));

        private EditText _editTextSearchInput;
        private EditText EditTextSearchInput => _editTextSearchInput ?? (_editTextSearchInput = _rootView.FindViewById<EditText>(Resource.Id.editTextSearchInput));

        private Button _buttonNearby;
        private Button ButtonNearby => _buttonNearby ?? (_buttonNearby = _rootView.FindViewById<Button>(Resource.Id.buttonNearby));

        private ListView _listViewSearchResult;
        private ListView ListViewSearchResult => _listViewSearchResult ?? (_listViewSearchResult = _rootView.FindViewById<ListView>(Resource.Id.listViewSearchResult));

        private TextView _textViewNoEntry;
        private TextView TextViewNoEntry => _textViewNoEntry ?? (_textViewNoEntry = _rootView.FindViewById<TextView>(Resource.Id.textViewNoEntry));

        #endregion

        private readonly RefundTrackerPointSearchPresentationViewModel _viewModel;
        /// <summary>
        /// The list currently bound to the view, either recent destinations or search results; item
        /// clicks index into it.
        /// </summary>
        private IList<CustomsAndRefundPointSearchResult> _allRefundPoints;
        private LayoutInflater _inflater;
        private readonly Color _semiBlackColor;
        private TextView _textViewListHeader;

        /// <summary>
        /// The view model is resolved once per fragment instance and lives as long as it does.
        /// </summary>
        public RefundTrackerPointSearchFragment()
        {
            _viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPointSearchPresentationViewModel>();
            _semiBlackColor = ResourceExtensions.GetColor(Resource.Color.semi_black, null);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The root view is inflated only the first time and reused afterwards, so lazily found
        /// controls stay valid.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _inflater = inflater;

            return _rootView ?? (_rootView = _inflater.Inflate(Resource.Layout.fragment_recentlyvisited_search, container, false));
        }

        /// <summary>
        /// Events are attached before the init command runs, so property changes it raises reach
        /// the list.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            _viewModel.InitCommand.Execute();
            EditTextSearchInput.FocusEditText(Activity);
        }

        /// <summary>
        /// Unregistering before the input is cleared means clearing the text does not fire a
        /// search.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            ClearInputBoxText();

            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        protected override void RegisterEvents()
        {
            ListViewSearchResult.ItemClick += ListViewSearchResultOnItemClick;
            ListViewSearchResult.Touch += ListViewSearchResultOnTouch;
            EditTextSearchInput.TextChanged += EditTextSearchInputOnTextChanged;
            ButtonNearby.Click += ButtonNearbyOnClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewSearchResult.ItemClick -= ListViewSearchResultOnItemClick;
            ListViewSearchResult.Touch -= ListViewSearchResultOnTouch;
            EditTextSearchInput.TextChanged -= EditTextSearchInputOnTextChanged;
            ButtonNearby.Click -= ButtonNearbyOnClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Leaving the touch unhandled keeps normal scrolling and item clicks; it only dismisses
        /// the keyboard.
        /// </summary>
        private void ListViewSearchResultOnTouch(object sender, View.TouchEventArgs touchEventArgs)
        {
            touchEventArgs.Handled = false;
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        /// <summary>
        /// The current fine-location permission is passed to the view model before the nearby
        /// search, so the command knows whether location can be used.
        /// </summary>
        private void ButtonNearbyOnClick(object sender, EventArgs eventArgs)
        {
            if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.AccessFineLocation) == Permission.Denied)
                _viewModel.SetLocationPermission(GeoLocationUserPermissionState.Denied);
            else
                _viewModel.SetLocationPermission(GeoLocationUserPermissionState.Authorized);

            _viewModel.UseNearbyLocationCommand.Execute();
        }

        /// <summary>
        /// Runs a search on every text change with the full current input, including the empty
        /// string after the text is deleted.
        /// </summary>
        private void EditTextSearchInputOnTextChanged(object sender, Android.Text.TextChangedEventArgs textChangedEventArgs)
        {
            _viewModel.SearchPointCommand.Execute(EditTextSearchInput.Text);
        }

        /// <summary>
        /// Updates are marshalled to the UI thread so the view model may raise them from any
        /// thread; other property names are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            Activity.RunOnUiThread(() =>
            {
                switch (propertyChangedEventArgs.PropertyName)
                {
                    case nameof(_viewModel.IsBusy):
                        HandleLoadingIndicator(_viewModel.IsBusy);
                        break;

                    case nameof(_viewModel.RecentDestinations):
                        PopulateList(_viewModel.RecentDestinations, true);
                        break;

                    case nameof(_viewModel.SearchResult):
                        PopulateList(_viewModel.SearchResult, false);
                        break;
                }
            });
        }

        /// <summary>
        /// Position 0 is the header and is ignored. For example, position 3 maps to
        /// `_allRefundPoints[2]`.
        /// </summary>
        private void ListViewSearchResultOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            // -1 because of the header.
            if (itemClickEventArgs.Position > 0)
                _viewModel.ShowPointsCommand.Execute(_allRefundPoints[itemClickEventArgs.Position - 1]);
        }

        private void ClearInputBoxText()
        {
            EditTextSearchInput.Text = string.Empty;
        }

        /// <summary>
        /// The no-entry text shows only for an empty search result, never for recent destinations.
        /// The header is inflated and added only once, on the first call, and later calls only
        /// change its text. A new adapter is bound each time.
        /// </summary>
        private void PopulateList(IList<CustomsAndRefundPointSearchResult> points, bool isRecentDestinations)
        {
            TextViewNoEntry.Visibility = points.HasItems() || isRecentDestinations ? ViewStates.Gone : ViewStates.Visible;
            _allRefundPoints = points;
            if (ListViewSearchResult.HeaderViewsCount < 1)
            {
                var headerView = _inflater.Inflate(Resource.Layout.list_item_search_header, null) as FrameLayout;
                _textViewListHeader = headerView.FindViewById<TextView>(Resource.Id.textViewListHeader);
                ListViewSearchResult.AddHeaderView(headerView);
            }

            _textViewListHeader.Text = isRecentDestinations ? Resources.GetString(Resource.String.refund_tracker_points_search_mostUsed) : Resources.GetString(Resource.String.refund_tracker_points_search_result);

            var adapter = new DynamicAdapter<CustomsAndRefundPointSearchResult>
            {
                ItemsSource = _allRefundPoints,
                GetViewDelegate = GetViewDelegate
            };

            ListViewSearchResult.Adapter = adapter;
        }

        /// <summary>
        /// Reuses the recycled row when one is given. The flag is loaded from the app bundle as an
        /// SVG named after the lower-cased country code, with a placeholder shown while it loads.
        /// </summary>
        private View GetViewDelegate(int position, CustomsAndRefundPointSearchResult dataContext, View recycledView)
        {
            if (recycledView == null)
                recycledView = _inflater.Inflate(Resource.Layout.list_item_search, null);

            var img = recycledView.FindViewById<ImageViewAsync>(Resource.Id.imageViewCountry);

            FFImageLoading.ImageService.Instance.LoadFileFromApplicationBundle($"CountryFlags/{dataContext.CountryCode.ToLower()}.svg")
                .LoadingPlaceholder("icon_flag_placeholder.png", FFImageLoading.Work.ImageSource.ApplicationBundle)
                .WithCustomDataResolver(new SvgDataResolver())
                .Into(img);

            // A missing location name becomes empty, so the text starts with ", " and then the
            // whole text is coloured.
            var locationName = dataContext.LocationName?.Trim() ?? string.Empty;
            var countryName = dataContext.Country?.Trim();
            var text = $"{locationName}, {countryName}";

            var textSpan = new SpannableString(text);
            // Colours everything after the location name. For example, with "Paris, France" the
            // location length is 5, so ", France" (indices 5 to 13) is drawn semi-black and
            // "Paris" keeps the default colour.
            textSpan.SetSpan(new ForegroundColorSpan(_semiBlackColor), locationName.Length, text.Length, SpanTypes.ExclusiveExclusive);
            var searchResultTextView = recycledView.FindViewById<TextView>(Resource.Id.textViewSearchResult);

            searchResultTextView.SetText(textSpan, TextView.BufferType.Normal);

            return recycledView;
        }
    }
}
