/*
 * Shows a list of customs desks and refund points held by a view model resolved from the service
 * locator, and offers tabs to filter by kind, a button to open a filter screen, a header button
 * that goes back, and a button that shows the map. The root view is inflated once and reused, and
 * its child views are looked up lazily and cached. OnResume subscribes to clicks and to the view
 * model's PropertyChanged, then either runs the init command or redraws from points already
 * loaded; OnPause unsubscribes. Changes to the points, the selected destination, the active filter
 * and the busy state drive the list, the header text, the tab styling and the loading state. The
 * view model's reset command runs on destroy, and also on pause when back was pressed.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace LantaVo.Droid.Fragments.RefundTracker
{
    public class RefundTrackerPointListFragment : FragmentBase
    {
        /// <summary>
        /// List last handed to the adapter. Item clicks index into it by position, so it must stay
        /// the same list as the adapter's ItemsSource.
        /// </summary>
        private IList<CustomsAndRefundPointBase> _allRefundPoints;
        /// <summary>
        /// Kept from OnCreateView so GetViewDelegate can inflate rows, which means rows can only be
        /// built after OnCreateView has run.
        /// </summary>
        private LayoutInflater _inflater;
        private RefundTrackerPointListPresentationViewModel _viewModel;
        private Toolbar _toolbar;
        private LinearLayout _linearLayoutContent;
        private Button _buttonHeader;
        private ImageButton _buttonFilter;
        private Button _buttonFilterCustoms;
        private View _viewCustomsUnderline;
        private Button _buttonFilterRefund;
        private View _viewRefundUnderline;
        private ListView _listViewResultList;
        private TextView _textViewEmtpyResult;
        private TextView _textViewHeader;
        private Button _buttonShowMap;



        /// <summary>
        /// The view model is resolved only when not yet set, so a fragment instance whose view is
        /// recreated keeps the same view model and its loaded state.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<RefundTrackerPointListPresentationViewModel>();
            }
            _inflater = inflater;
            // An inflated root view is reused. It is inflated with attachToRoot false because the
            // fragment framework adds the returned view to the container itself.
            return _rootView ?? (_rootView = inflater.Inflate(Resource.Layout.refund_tracker_point_list_fragment, container, false));
        }

        public override void OnResume()
        {
            base.OnResume();
            // Events are registered before the init command runs, so the Points change raised by
            // loading reaches ViewModelOnPropertyChanged and fills the list.
            RegisterEvents();
            // Null Points means nothing has been loaded yet. After returning from another screen
            // the points are already there, so the list is redrawn without loading again.
            if (_viewModel.Points == null)
            {
                ((ICommand)_viewModel.InitCommand).Execute(null);
            }
            else
            {
                PopulateList(_viewModel.Points);
            }
            // The tabs are synced here because no ActiveFilter change is raised when the fragment
            // simply resumes, for example after the filter screen closes.
            UpdateUiForFilterState(_viewModel.ActiveFilter);
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            // State is reset only when leaving backwards. Moving forward to details, the filter
            // screen or the map keeps Points, so OnResume can redraw from them.
            if (_backPressed)
            {
                _viewModel?.ResetCommand?.Execute();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The null-conditional calls cover a fragment destroyed before OnCreateView ever
            // resolved the view model.
            _viewModel?.ResetCommand?.Execute();
        }

        /// <summary>
        /// Each subscription here has a matching removal in UnregisterEvents. The two must stay in
        /// step, or handlers pile up on every resume and fire several times per tap.
        /// </summary>
        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            ListViewResultList.ItemClick += ListViewResultListOnItemClick;
            ButtonFilter.Click += ButtonFilterOnClick;
            ButtonHeader.Click += ButtonHeaderOnClick;
            ButtonShowMap.Click += ButtonShowMapOnClick;
            ButtonFilterCustoms.Click += ButtonFilterCustomsOnClick;
            ButtonFilterRefund.Click += ButtonFilterRefundOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewResultList.ItemClick -= ListViewResultListOnItemClick;
            ButtonFilter.Click -= ButtonFilterOnClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            ButtonHeader.Click -= ButtonHeaderOnClick;
            ButtonShowMap.Click -= ButtonShowMapOnClick;
            ButtonFilterCustoms.Click -= ButtonFilterCustomsOnClick;
            ButtonFilterRefund.Click -= ButtonFilterRefundOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ButtonFilterRefundOnClick(object sender, EventArgs eventArgs)
        {
            // The tab is restyled before the command runs, so it reacts to the tap at once. The
            // later ActiveFilter change applies the same state again.
            UpdateUiForFilterState(CustomsAndRefundPointsFilter.RefundPoint);
            _viewModel.SetFilterCommand.Execute(CustomsAndRefundPointsFilter.RefundPoint);
        }

        private void ButtonFilterCustomsOnClick(object sender, EventArgs eventArgs)
        {
            UpdateUiForFilterState(CustomsAndRefundPointsFilter.CustomsDesk);
            _viewModel.SetFilterCommand.Execute(CustomsAndRefundPointsFilter.CustomsDesk);
        }

        private void ButtonShowMapOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowMapCommand.Execute();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only these four property names are handled, and any other change is ignored.
            // nameof(_viewModel.Points) yields "Points", matching the name the view model raises.
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(_viewModel.Points):
                    PopulateList(_viewModel.Points);
                    break;
                case nameof(_viewModel.SelectedDestination):
                    UpdateHeader(_viewModel.SelectedDestination);
                    break;
                case nameof(_viewModel.ActiveFilter):
                    UpdateUiForFilterState(_viewModel.ActiveFilter);
                    break;
                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicatorEx(_viewModel.IsBusy);
                    break;
            }
        }

        private void HandleLoadingIndicatorEx(bool isBusy)
        {
            // Invisible rather than Gone keeps the layout size, so the screen does not jump when
            // loading ends.
            LinearLayoutContent.Visibility = isBusy ? ViewStates.Invisible : ViewStates.Visible;
            ButtonShowMap.Visibility = isBusy ? ViewStates.Invisible : ViewStates.Visible;
            HandleLoadingIndicator(_viewModel.IsBusy);
        }

        private void UpdateHeader(CustomsAndRefundPointSearchResult selectedDestination)
        {
            // A nearby search shows the localized current-position label. Any other result shows
            // city and country code, for example City "Munich" and CountryCode "DE" give "Munich,
            // DE". A null destination yields ", ".
            if (selectedDestination is CustomsAndRefundPointSearchResultNearby)
            {
                TextViewHeader.Text = Resources.GetString(Resource.String.refund_tracker_current_position);
            }
            else
            {
                TextViewHeader.Text = $"{selectedDestination?.City}, {selectedDestination?.CountryCode}";
            }
        }

        private void ButtonHeaderOnClick(object sender, EventArgs eventArgs)
        {
            // The header button behaves like the system back key, so it goes through the same back
            // handling as a hardware back press.
            Activity.OnBackPressed();
        }

        private void ButtonFilterOnClick(object sender, EventArgs eventArgs)
        {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            navigationService.Navigate(NavigationTargets.RefundTrackerPointListFilter, false);
        }

        private void ListViewResultListOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            // Position maps straight into _allRefundPoints because that list is the adapter's
            // ItemsSource.
            var refundPoint = _allRefundPoints[itemClickEventArgs.Position];
            _viewModel.ShowPointDetailsCommand.Execute(refundPoint);
        }

        private void PopulateList(IList<CustomsAndRefundPointBase> points)
        {
            // With no items the adapter is cleared, the empty message is shown and the map button
            // is hidden. The message text itself comes from UpdateUiForFilterState, matching the
            // active filter.
            if (points.HasItems())
            {
                // Only a list with items replaces the stored list. After an empty result no rows
                // exist, so no click can index the stale list.
                _allRefundPoints = points;
                ListViewResultList.Adapter = new DynamicAdapter<CustomsAndRefundPointBase>
                {
                    ItemsSource = _allRefundPoints,
                    GetViewDelegate = GetViewDelegate
                };
                TextViewEmtpyResult.Visibility = ViewStates.Gone;
                ButtonShowMap.Visibility = ViewStates.Visible;
            }
            else
            {
                ListViewResultList.Adapter = null;
                TextViewEmtpyResult.Visibility = ViewStates.Visible;
                ButtonShowMap.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Binds one row. A recycled row is reused and only its texts and visibilities are reset,
        /// so every field set in one branch must also be set in the other.
        /// </summary>
        private View GetViewDelegate(int position, CustomsAndRefundPointBase dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.refund_tracker_point_entry, null);
            }
            
            var name = recycledView.FindViewById<TextView>(Resource.Id.refund_tracker_point_entry_title);
            // The airport location takes precedence as title. The location name is used only when
            // the airport location is null or empty.
            if (string.IsNullOrEmpty(dataContext.AirportLocation))
            {
                name.Text = dataContext.LocationName;
            }
            else
            {
                name.Text = dataContext.AirportLocation;
            }

            var textViewSubTitle1 = recycledView.FindViewById<TextView>(Resource.Id.refund_tracker_point_entry_sub_text1);
            // The first subtitle is hidden whenever the layout contains it. The null check allows
            // layouts without that view.
            if (textViewSubTitle1 != null)
            {
                textViewSubTitle1.Visibility = ViewStates.Gone;
            }
            var textViewSubTitle2 = recycledView.FindViewById<TextView>(Resource.Id.refund_tracker_point_entry_sub_text2);
            // Address parts are joined with ", ", for example "Main St 1" and "Berlin" give "Main
            // St 1, Berlin".
            textViewSubTitle2.Text = string.Join(", ", dataContext.Address);

            var distance = recycledView.FindViewById<TextView>(Resource.Id.refund_tracker_point_entry_distance);
            var distanceIcon = recycledView.FindViewById<ImageView>(Resource.Id.refund_tracker_point_entry_location_icon);
            // The pattern fails for a null distance, and the d > 0 check also hides a zero
            // distance, so both the distance text and its icon are hidden in those cases.
            if (dataContext.DistanceToOwnLocation is double d && d > 0)
            {
                // The distance is converted with MeterToKm and followed by the localized kilometer
                // unit.
                distance.Text = $"{dataContext.DistanceToOwnLocation.MeterToKm()} {Resources.GetString(Resource.String.refund_tracker_point_entry_unit_kilometer)}";
                distanceIcon.Visibility = ViewStates.Visible;
                distance.Visibility = ViewStates.Visible;
            }
            else
            {
                distanceIcon.Visibility = ViewStates.Gone;
                distance.Visibility = ViewStates.Gone;
            }

            return recycledView;
        }

        private void UpdateUiForFilterState(CustomsAndRefundPointsFilter activeFilter)
        {
            // Sets the selected state and underline of both tabs together with the empty-list
            // message for the filter. With All, neither tab is selected. Invisible keeps the
            // underline's space so the tabs do not shift.
            switch (activeFilter)
            {
                case CustomsAndRefundPointsFilter.CustomsDesk:
                    ButtonFilterCustoms.Selected = true;
                    ViewCustomsUnderline.Visibility = ViewStates.Visible;
                    ButtonFilterRefund.Selected = false;
                    ViewRefundUnderline.Visibility = ViewStates.Invisible;
                    TextViewEmtpyResult.Text = Resources.GetString(Resource.String.refund_tracker_select_filter_empty_message_own_customes);
                    break;
                case CustomsAndRefundPointsFilter.RefundPoint:
                    ButtonFilterCustoms.Selected = false;
                    ViewCustomsUnderline.Visibility = ViewStates.Invisible;
                    ButtonFilterRefund.Selected = true;
                    ViewRefundUnderline.Visibility = ViewStates.Visible;
                    TextViewEmtpyResult.Text = Resources.GetString(Resource.String.refund_tracker_select_filter_empty_message_refund_points);
                    break;
                case CustomsAndRefundPointsFilter.All:
                    ButtonFilterCustoms.Selected = false;
                    ViewCustomsUnderline.Visibility = ViewStates.Invisible;
                    ButtonFilterRefund.Selected = false;
                    ViewRefundUnderline.Visibility = ViewStates.Invisible;
                    TextViewEmtpyResult.Text = Resources.GetString(Resource.String.RefundTrackerPointListLabelNoEntryFound);
                    break;
                default:
                    // Only the three known filters are handled here. Any other value throws, so a
                    // new filter kind needs its own case.
                    throw new ArgumentOutOfRangeException(nameof(activeFilter), activeFilter, null);
            }
        }


        /// <summary>
        /// Each accessor finds its view under _rootView on first use and caches it. They need
        /// OnCreateView to have inflated _rootView, and the cache stays valid because the root view
        /// is reused.
        /// </summary>
        private Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.refund_tracker_point_list_fragment_toolbar));
        private LinearLayout LinearLayoutContent => _linearLayoutContent ?? (_linearLayoutContent = _rootView.FindViewById<LinearLayout>(Resource.Id.refund_tracker_point_list_content));
        private Button ButtonHeader => _buttonHeader ?? (_buttonHeader = _rootView.FindViewById<Button>(Resource.Id.refund_tracker_point_list_entry_detail_destination_button));
        private ImageButton ButtonFilter => _buttonFilter ?? (_buttonFilter = _rootView.FindViewById<ImageButton>(Resource.Id.refund_tracker_point_list_entry_detail_filter_button));
        private Button ButtonFilterCustoms => _buttonFilterCustoms ?? (_buttonFilterCustoms = _rootView.FindViewById<Button>(Resource.Id.refund_tracker_point_list_bottom_button_own_customes));
        private View ViewCustomsUnderline => _viewCustomsUnderline ?? (_viewCustomsUnderline = _rootView.FindViewById<View>(Resource.Id.refund_tracker_point_list_bottom_underline1));
        private Button ButtonFilterRefund => _buttonFilterRefund ?? (_buttonFilterRefund = _rootView.FindViewById<Button>(Resource.Id.refund_tracker_point_list_bottom_button_refund_point));
        private View ViewRefundUnderline => _viewRefundUnderline ?? (_viewRefundUnderline = _rootView.FindViewById<View>(Resource.Id.refund_tracker_point_list_bottom_underline2));
        private ListView ListViewResultList => _listViewResultList ?? (_listViewResultList = _rootView.FindViewById<ListView>(Resource.Id.refund_tracker_point_list_entry_list));
        private TextView TextViewEmtpyResult => _textViewEmtpyResult ?? (_textViewEmtpyResult = _rootView.FindViewById<TextView>(Resource.Id.refund_tracker_point_list_entry_empty));
        private TextView TextViewHeader => _textViewHeader ?? (_textViewHeader = _rootView.FindViewById<TextView>(Resource.Id.refund_tracker_point_list_entry_detail_type));
        private Button ButtonShowMap => _buttonShowMap ?? (_buttonShowMap = _rootView.FindViewById<Button>(Resource.Id.refund_tracker_point_list_show_map));
    }
}
