/*
 * Shows a landing screen for the geofence the view model currently holds. The screen has a header
 * with a title, body text and a hero image, then a list of customs and refund points, and a footer
 * with a message and a retry button when there are no points to list. OnCreateView resolves the
 * view model once and inflates the root, header and footer views once. OnResume subscribes to
 * events and runs InitCommand only when there are no points or the geofence has changed since it
 * was last shown; OnPause unsubscribes. After that, the screen is driven by PropertyChanged: a new
 * CurrentGeoFence refreshes the header, new Points rebuild the adapter and footer, and IsBusy
 * toggles the loading indicator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;
using Android.Support.Design.Widget;
using CommonServiceLocator;
using FFImageLoading;
using LantaVo.Portable;
using LantaVo.Portable.GeoFences;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreCustomsRefundGeoFenceLandingFragment : FragmentBase
    {
        private IList<CustomsAndRefundPointBase> _allRefundPoints;
        private LayoutInflater _inflater;
        private MoreCustomsRefundGeoFenceLandingPresentationViewModel _viewModel;
        private ImageViewAsync _imageViewAsyncHeroImage;
        private TextView _textViewLocationTitle;
        private TextView _textViewLocationDescription;
        private View _headerView;
        private ListView _listViewMechantList;
        private TextView _textViewErrorMessage;
        private FloatingActionButton _floatingActionButtonRetry;
        private View _footerView;
        /// <summary>
        /// Geofence last written into the header, set only from ViewModelOnPropertyChanged;
        /// OnResume compares its Id with the current geofence to decide whether to reload.
        /// </summary>
        private GeoFenceInfo _lastShownInfo;

        /// <summary>
        /// Each lazy view property returns its cached field or, failing that, searches _rootView;
        /// the header and footer fields are filled directly in OnCreateView, so these lookups only
        /// run when those assignments left a field null.
        /// </summary>
        private ImageViewAsync ImageViewAsyncHeroImage => _imageViewAsyncHeroImage
                                                          ?? (_imageViewAsyncHeroImage =
                                                                  _rootView.FindViewById<ImageViewAsync>(Resource
                                                                      .Id
                                                                      .imageViewAsyncHeroImage));

        private TextView TextViewLocationTitle => _textViewLocationTitle
                                                  ?? (_textViewLocationTitle =
                                                          _rootView.FindViewById<TextView>(Resource.Id
                                                              .textViewLocationTitle));

        private TextView TextViewLocationDescription => _textViewLocationDescription
                                                        ?? (_textViewLocationDescription =
                                                                _rootView.FindViewById<TextView>(Resource.Id
                                                                    .textViewLocationDescription));

        private ListView ListViewMechantList => _listViewMechantList
                                                ?? (_listViewMechantList =
                                                        _rootView.FindViewById<ListView>(Resource.Id
                                                            .listViewMechantList));

        private TextView TextViewErrorMessage => _textViewErrorMessage
                                                 ?? (_textViewErrorMessage =
                                                         _rootView.FindViewById<TextView>(Resource.Id
                                                             .textViewErrorMessage));

        private FloatingActionButton FloatingActionButtonRetry => _floatingActionButtonRetry
                                                                  ?? (_floatingActionButtonRetry =
                                                                          _rootView.FindViewById<FloatingActionButton>(Resource.Id
                                                                              .floatingActionButtonRetry));

        /// <summary>
        /// Replaced with a new instance every time SetListAdapter runs, never updated in place.
        /// </summary>
        private DynamicAdapter<CustomsAndRefundPointBase> _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Resolved only once and kept across view re-creation, so points and geofence state
            // survive a return to this screen.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreCustomsRefundGeoFenceLandingPresentationViewModel>();
            }

            _inflater = inflater;

            // The root view is inflated once and reused; attachToRoot is false because the
            // fragment machinery adds the returned view to the container.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.view_more_customs_refund_geofence_landing, container, false);
            }

            if (_headerView == null)
            {
                // Inflated without a parent because UpdateListHeader later inserts it into the
                // list with AddHeaderView.
                _headerView = inflater.Inflate(Resource.Layout.view_more_customs_refund_geofence_landing_header, null);

                // Children are taken from the detached header here because they cannot be found
                // under _rootView before the header is added to the list.
                _textViewLocationTitle = _headerView.FindViewById<TextView>(Resource.Id.textViewLocationTitle);
                _textViewLocationDescription = _headerView.FindViewById<TextView>(Resource.Id.textViewLocationDescription);
                _imageViewAsyncHeroImage = _headerView.FindViewById<ImageViewAsync>(Resource.Id.imageViewAsyncHeroImage);
            }

            if (_footerView == null)
            {
                _footerView = inflater.Inflate(Resource.Layout.view_more_customs_refund_geofence_landing_footer, null);

                // Same reason as the header: the footer is not in _rootView until AddFooter
                // attaches it.
                _textViewErrorMessage = _footerView.FindViewById<TextView>(Resource.Id.textViewErrorMessage);
                _floatingActionButtonRetry = _footerView.FindViewById<FloatingActionButton>(Resource.Id.floatingActionButtonRetry);
            }

            // Starts with an empty title; OnResume and PageTitle changes fill in the real one.
            InitToolbar(Toolbar, string.Empty);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();

            // Reload when Points has no items; otherwise reload only when the ids differ. Example:
            // the screen last showed geofence id 7, the view model now holds id 9, and points
            // exist, so 7 != 9 and InitCommand runs. If both ids are 7, the existing list is kept.
            // If both are null, nothing reloads.
            var hasChangedGeoFence = _viewModel.Points.HasItems()
                ? _lastShownInfo?.Id != _viewModel?.CurrentGeoFence?.Id
                : true;

            if (hasChangedGeoFence)
            {
                // Events are registered first, so the property changes raised by this command
                // reach ViewModelOnPropertyChanged.
                _viewModel.InitCommand.Execute();   
            }

            // Set directly because a PageTitle change raised while paused was not observed.
            Toolbar.Title = _viewModel.PageTitle;
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        /// <summary>
        /// Must stay paired with UnregisterEvents in OnPause; otherwise each resume would attach
        /// the handlers again.
        /// </summary>
        protected override void RegisterEvents()
        {
            ListViewMechantList.ItemClick += ListViewMechantListOnItemClick;
            FloatingActionButtonRetry.Click += FloatingActionButtonRetryOnClick;

            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewMechantList.ItemClick -= ListViewMechantListOnItemClick;
            FloatingActionButtonRetry.Click -= FloatingActionButtonRetryOnClick;

            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void FloatingActionButtonRetryOnClick(object sender, EventArgs e)
        {
            _viewModel.RetryCommand.Execute();
        }

        /// <summary>
        /// List positions count the header row, so with a header the points start at position 1.
        /// Example: a header and 3 points give positions 1..3, which map to Points[0..2]; position
        /// 0 (the header) and position 4 (a footer) fall outside the range and are ignored. Without
        /// a header, a position equal to Count is a footer row and is skipped.
        /// </summary>
        private void ListViewMechantListOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            ActivityBase.CurrentActivity.CloseKeyboard();
            var clickedPosition = itemClickEventArgs.Position;

            if (ListViewMechantList.HeaderViewsCount > 0)
            {
                if (clickedPosition > 0 && clickedPosition <= _viewModel.Points.Count)
                {
                    var point = _viewModel.Points[clickedPosition - 1];
                    _viewModel.ShowPointDetailsCommand.Execute(point);
                    return;
                }
            }
            else
            {
                if (clickedPosition < _viewModel.Points.Count)
                {
                    var point = _viewModel.Points[clickedPosition];
                    _viewModel.ShowPointDetailsCommand.Execute(point);
                }
            }
        }

        /// <summary>
        /// Only the four listed properties are handled; any other property name is ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_viewModel.CurrentGeoFence):
                    // A null geofence leaves the previous header and _lastShownInfo in place.
                    if (_viewModel.CurrentGeoFence == null)
                    {
                        return;
                    }

                    _lastShownInfo = _viewModel.CurrentGeoFence;
                    UpdateListHeader();
                    break;
                case nameof(_viewModel.PageTitle):
                    Toolbar.Title = _viewModel.PageTitle;
                    break;
                case nameof(_viewModel.Points):
                    SetListAdapter();
                    break;
                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
            }
        }

        /// <summary>
        /// With points, it binds them and drops the footer. Without points, it binds an empty list,
        /// makes sure the header is shown, and shows a footer message. A null Points is treated as
        /// a failed load, with an error text and a visible retry button. An empty list is treated
        /// as no results, and the retry button is hidden.
        /// </summary>
        private void SetListAdapter()
        {
            if (_viewModel.Points.HasItems())
            {
                _adapter = new DynamicAdapter<CustomsAndRefundPointBase>
                {
                    ItemsSource = _viewModel.Points,
                    GetViewDelegate = GetViewDelegate
                };

                // The footer is removed only when the list has one, because removing a footer that
                // was never added is not needed.
                if (ListViewMechantList.FooterViewsCount > 0)
                {
                    ListViewMechantList.RemoveFooterView(_footerView);
                }
            }
            else
            {
                _adapter = new DynamicAdapter<CustomsAndRefundPointBase>
                {
                    ItemsSource = new List<CustomsAndRefundPointBase>(),
                    GetViewDelegate = GetViewDelegate
                };

                // Keeps the geofence header above the empty list when the header was never added;
                // UpdateListHeader needs a non-null CurrentGeoFence.
                if (ListViewMechantList.HeaderViewsCount == 0 && _viewModel.CurrentGeoFence != null)
                {
                    UpdateListHeader();
                }

                if (_viewModel.Points == null)
                {
                    _floatingActionButtonRetry.Visibility = ViewStates.Visible;
                    AddFooter(Resources.GetString(Resource.String.LocationLandingErrorMessage));
                }
                else
                {
                    _floatingActionButtonRetry.Visibility = ViewStates.Gone;
                    AddFooter(Resources.GetString(Resource.String.LocationLandingNoResultsMessage));
                }
            }

            // The adapter is assigned after the header and footer changes, so the list shows the
            // new state in one pass.
            ListViewMechantList.Adapter = _adapter;
        }
            
        /// <summary>
        /// The text is updated on every call, but the footer is added at most once, guarded by the
        /// footer count.
        /// </summary>
        private void AddFooter(string message)
        {
            TextViewErrorMessage.Text = message;

            if (ListViewMechantList.FooterViewsCount == 0)
            {
                ListViewMechantList.AddFooterView(_footerView);
            }
        }

        /// <summary>
        /// Reads CurrentGeoFence without a null check; both callers check it first. The hero image
        /// loads asynchronously from the URL through FFImageLoading.
        /// </summary>
        private void UpdateListHeader()
        {
            TextViewLocationTitle.Text = _viewModel.CurrentGeoFence.LandingPageTitle;
            TextViewLocationDescription.Text = _viewModel.CurrentGeoFence.LandingPageBody;
            ImageService.Instance.LoadUrl(_viewModel.CurrentGeoFence.LandingPageImageUrl).Into(ImageViewAsyncHeroImage);

            // Guarded so repeated geofence changes refresh the texts without stacking a second
            // header.
            if(ListViewMechantList.HeaderViewsCount == 0)
            {
                ListViewMechantList.AddHeaderView(_headerView);
            }
        }

        /// <summary>
        /// Inflates the row layout only when no recycled view is passed. Every field is then set on
        /// each call, because a recycled row still carries the previous point's values.
        /// </summary>
        private View GetViewDelegate(int arg1, CustomsAndRefundPointBase dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.view_more_customs_and_refund_item, null);
            }

            var textViewLocationName = recycledView.FindViewById<TextView>(Resource.Id.textViewLocationName);
            // The airport location wins over the location name whenever it is non-empty.
            if (string.IsNullOrEmpty(dataContext.AirportLocation))
            {
                textViewLocationName.Text = dataContext.LocationName;
            }
            else
            {
                textViewLocationName.Text = dataContext.AirportLocation;
            }

            var textViewAirportName = recycledView.FindViewById<TextView>(Resource.Id.textViewAirportName);
            // The airport name is always hidden here; the null check tolerates a row layout
            // without that view.
            if (textViewAirportName != null)
            {
                textViewAirportName.Visibility = ViewStates.Gone;
            }

            var textViewAdress = recycledView.FindViewById<TextView>(Resource.Id.textViewAdress);
            // Address lines are joined with ", " and embedded newlines become spaces. Example:
            // ["Terminal 2", "Hall B" + NewLine + "Level 1"] becomes "Terminal 2, Hall B Level 1".
            if (dataContext.Address.HasItems())
            {
                textViewAdress.Text = string.Join(", ", dataContext.Address).Replace(Environment.NewLine, " ");
            }
            else
            {
                textViewAdress.Text = string.Empty;
            }

            var textViewDistance = recycledView.FindViewById<TextView>(Resource.Id.textViewDistance);
            var imageViewDistance = recycledView.FindViewById<ImageView>(Resource.Id.imageViewDistance);
            // A positive distance is shown with its icon, formatted through MeterToKm and followed
            // by the localized suffix; zero or negative hides both.
            if (dataContext.DistanceToOwnLocation > 0)
            {
                textViewDistance.Text = $"{dataContext.DistanceToOwnLocation.MeterToKm()} {Resources.GetString(Resource.String.LocationLandingMetersAway)}";
                imageViewDistance.Visibility = ViewStates.Visible;
                textViewDistance.Visibility = ViewStates.Visible;
            }
            else
            {
                imageViewDistance.Visibility = ViewStates.Gone;
                textViewDistance.Visibility = ViewStates.Gone;
            }
            
            return recycledView;
        }
    }
}
