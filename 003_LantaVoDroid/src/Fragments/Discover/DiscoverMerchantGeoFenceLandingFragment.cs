/*
 * Shows a landing page for the current geofence: a header with the geofence's title, body and hero
 * image, a list of its merchants, and a footer with an error or empty-list message and a retry
 * button. OnCreateView inflates the root, header and footer once and keeps them across view
 * re-creation. OnResume attaches the handlers and runs the view model's InitCommand when needed,
 * and OnPause detaches them again. While attached, PropertyChanged from the view model drives the
 * screen: a new geofence rebuilds the header, a new merchant collection rebuilds the adapter and
 * footer, and IsBusy toggles the loading indicator.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Views;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Discover;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;
using Fragment = Android.Support.V4.App.Fragment;

namespace LantaVo.Droid.Fragments.Discover
{
    public class DiscoverMerchantGeoFenceLandingFragment : FragmentBase
    {
        /// <summary>
        /// Resolved from the service locator on the first OnCreateView and reused afterwards, so
        /// its loaded merchants and geofence survive view re-creation.
        /// </summary>
        private DiscoverMerchantGeoFenceLandingPresentationViewModel _viewModel;

        private LayoutInflater _inflater;
        private View _headerView;
        private View _footerView;
        private DynamicAdapter<DiscoverMerchant> _adapter;

        /// <summary>
        /// Geofence last written into the header. OnResume compares its Id with the view model's
        /// current geofence to decide whether to reload.
        /// </summary>
        private GeoFenceInfo _lastShownInfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantGeoFenceLandingPresentationViewModel>();
            }

            _inflater = inflater;

            // The root view is cached, so returning to this fragment shows the same view tree,
            // including any header and footer already added to the list.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.discover_merchant_geo_fence_landing, container, false);            
            }

            if (_headerView == null)
            {
                _headerView = inflater.Inflate(Resource.Layout.discover_merchant_geo_fence_landing_header, null);
                // The backing fields are set here directly because the lazy properties below
                // search _rootView, and the header and footer are not inside the root's hierarchy
                // until they are added to the list.
                _textViewLocationTitle = _headerView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoFenceLandingTextViewLocationTitle);
                _textViewLocationDescription = _headerView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoFenceLandingTextViewLocationDescription);
                _imageViewAsyncHeroImage = _headerView.FindViewById<FFImageLoading.Views.ImageViewAsync>(Resource.Id.discoverMerchantGeoFenceLandingImageProductImage);
            }

            if (_footerView == null)
            {
                _footerView = inflater.Inflate(Resource.Layout.discover_merchant_geo_fence_landing_footer_empty_message, null);
                _textViewErrorMessage = _footerView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoFenceLandingFooterTextViewErrorInfo);
                _floatingActionButtonRetry = _footerView.FindViewById<FloatingActionButton>(Resource.Id.discoverMerchantGeoFenceLandingFooterFloatingActionButtonRetry);
            }

            InitToolbar(Toolbar, Resources.GetString(Resource.String.place_details_header), true);

            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();

            // Reloads when there are no merchants or the geofence changed since it was last shown.
            // For example, on first resume _lastShownInfo is null, so a current geofence with any
            // Id differs and InitCommand runs. If both are null, both sides are null, so only the
            // empty merchant check can trigger it.
            if (!_viewModel.Merchants.HasItems() ||
                    _lastShownInfo?.Id != _viewModel?.CurrentGeoFence?.Id)
            {
                _viewModel.InitCommand.Execute();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();

            // Hides any open soft keyboard so it does not stay up over the next screen.
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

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

        private void ListViewMechantListOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            ActivityBase.CurrentActivity.CloseKeyboard();

            int selectedIndex = itemClickEventArgs.Position;

            // Once the header is added, list position 0 is the header, so merchants start at
            // position 1. With 3 merchants, positions 1 to 3 map to indexes 0 to 2, and positions
            // 0 (header) or 4 (footer, if present) are ignored.
            if (ListViewMechantList.HeaderViewsCount > 0)
            {
                if (selectedIndex > 0 && selectedIndex <= _viewModel.Merchants.Count)
                {
                    DiscoverMerchant item = _viewModel.Merchants[selectedIndex - 1];
                    _viewModel.ShowPointDetailsCommand.Execute(item);
                }
            }
            else if (selectedIndex < _viewModel.Merchants.Count)
            {
                DiscoverMerchant item = _viewModel.Merchants[selectedIndex];
                _viewModel.ShowPointDetailsCommand.Execute(item);
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_viewModel.CurrentGeoFence):

                    // A null geofence leaves the header and _lastShownInfo as they were.
                    if (_viewModel.CurrentGeoFence != null)
                    {
                        _lastShownInfo = _viewModel.CurrentGeoFence;

                        UpdateListHeader();
                    }
                    break;

                case nameof(_viewModel.Merchants):

                    SetListAdapter();
                    break;

                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
            }
        }

        /// <summary>
        /// Builds a new adapter on every Merchants change. When there are no items it binds an
        /// empty list instead, so the adapter is never given the view model's collection in that
        /// case.
        /// </summary>
        private void SetListAdapter()
        {
            if (_viewModel.Merchants.HasItems())
            {
                _adapter = new DynamicAdapter<DiscoverMerchant>
                {
                    ItemsSource = _viewModel.Merchants,
                    GetViewDelegate = GetViewDelegate
                };

                // A non-empty list must not keep the empty or error footer from an earlier load.
                if (ListViewMechantList.FooterViewsCount > 0)
                {
                    ListViewMechantList.RemoveFooterView(_footerView);
                }
            }
            else
            {
                _adapter = new DynamicAdapter<DiscoverMerchant>
                {
                    ItemsSource = new System.Collections.Generic.List<DiscoverMerchant>(),
                    GetViewDelegate = GetViewDelegate
                };

                // Adds the header here so the landing title and image still show above the empty
                // or error message when the geofence arrived before the empty result.
                if (ListViewMechantList.HeaderViewsCount == 0 && _viewModel.CurrentGeoFence != null)
                {
                    UpdateListHeader();
                }

                // A null collection is treated as a failed load and gets the error text and retry
                // button. An empty collection gets the empty-list text with no retry.
                if (_viewModel.Merchants == null)
                {
                    _floatingActionButtonRetry.Visibility = ViewStates.Visible;
                    AddFooter(Resources.GetString(Resource.String.generic_error_message1));
                }
                else
                {
                    _floatingActionButtonRetry.Visibility = ViewStates.Gone;
                    AddFooter(Resources.GetString(Resource.String.generic_empty_merchant_list));
                }
            }

            // The adapter is set after the header and footer are in place, so the list shows them
            // with the new rows.
            ListViewMechantList.Adapter = _adapter;
        }
        /// <summary>
        /// Updates the footer text every time, but adds the footer only if the list has none yet,
        /// so repeated calls never stack footers.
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
        /// Expects a non-null CurrentGeoFence. Both callers check it first.
        /// </summary>
        private void UpdateListHeader()
        {
            TextViewLocationTitle.Text = _viewModel.CurrentGeoFence.LandingPageTitle;
            TextViewLocationDescription.Text = _viewModel.CurrentGeoFence.LandingPageBody;

            // The hero image is loaded asynchronously by FFImageLoading into the header's image
            // view.
            ImageService.Instance.LoadUrl(_viewModel.CurrentGeoFence.LandingPageImageUrl).Into(ImageViewAsyncHeroImage);

            // The header is added once. Later calls only refresh its text and image.
            if (ListViewMechantList.HeaderViewsCount == 0)
            {
                ListViewMechantList.AddHeaderView(_headerView);
            }
        }
        /// <summary>
        /// Each branch below sets both the text and the visibility of its view, so a recycled row
        /// never keeps values from the merchant it showed before.
        /// </summary>
        private View GetViewDelegate(int position, DiscoverMerchant dataContext, View recycledView)
        {
            // Rows are inflated only when the list has no view to recycle.
            if (recycledView == null)
                recycledView = _inflater.Inflate(Resource.Layout.discover_merchant_geo_magence_landing_list_view_item, null);

            recycledView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoMagenceLandingListViewItemTextViewTitle).Text = dataContext.MerchantName;

            TextView textViewActiveDiscounts = recycledView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoMagenceLandingListViewItemTextViewvActiveDiscounts);
            if (!string.IsNullOrEmpty(dataContext.TopBrands))
            {
                textViewActiveDiscounts.Visibility = ViewStates.Visible;
                textViewActiveDiscounts.Text = dataContext.TopBrands;
            }
            else
            {
                textViewActiveDiscounts.Visibility = ViewStates.Gone;
            }

            TextView textViewAddress = recycledView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoMagenceLandingListViewItemTextViewAddress);
            // Address lines are joined into one line with newlines flattened, so ["Main St 1",
            // "10115 City"] becomes "Main St 1, 10115 City".
            if (dataContext.Address.HasItems())
            {
                textViewAddress.Text = string.Join(", ", dataContext.Address).Replace(Environment.NewLine, " ");
            }
            else
            {
                textViewAddress.Text = string.Empty;
            }

            TextView textViewDistance = recycledView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoMagenceLandingListViewItemTextViewDistance);

            ImageView imageViewDistanceIcon = recycledView.FindViewById<ImageView>(Resource.Id.discoverMerchantGeoMagenceLandingListViewItemImageViewDistanceIcon);
            // Only a positive distance is shown, formatted by FormatKm with the km label appended.
            // A distance of zero or less hides both the distance text and its icon.
            if (dataContext.DistanceToOwnLocation > 0)
            {
                textViewDistance.Text = string.Format("{0} {1}", dataContext.DistanceToOwnLocation.FormatKm(), Resources.GetString(Resource.String.generic_km));
                imageViewDistanceIcon.Visibility = ViewStates.Visible;
                textViewDistance.Visibility = ViewStates.Visible;
            }
            else
            {
                imageViewDistanceIcon.Visibility = ViewStates.Gone;
                textViewDistance.Visibility = ViewStates.Gone;
            }

            return recycledView;
        }

        #region Views

        /// <summary>
        /// Each property below returns its cached view, or on first use searches _rootView for it
        /// and caches the result. The header and footer fields are normally filled in OnCreateView
        /// before these properties are read.
        /// </summary>
        private ImageViewAsync _imageViewAsyncHeroImage;
        private ImageViewAsync ImageViewAsyncHeroImage => _imageViewAsyncHeroImage ??
                                                          (_imageViewAsyncHeroImage =
                                                              _rootView.FindViewById<ImageViewAsync>(Resource.Id.discoverMerchantGeoFenceLandingImageProductImage));

        private TextView _textViewLocationTitle;
        private TextView TextViewLocationTitle => _textViewLocationTitle ??
                                           (_textViewLocationTitle = _rootView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoFenceLandingTextViewLocationTitle));

        private TextView _textViewLocationDescription;
        private TextView TextViewLocationDescription => _textViewLocationDescription ??
                                                (_textViewLocationDescription = _rootView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoFenceLandingTextViewLocationDescription));


        private ListView _listViewMechantList;
        private ListView ListViewMechantList => _listViewMechantList ??
                                                (_listViewMechantList = _rootView.FindViewById<ListView>(Resource.Id.discoverMerchantGeoFenceLandingListViewMechantList));

        private TextView _textViewErrorMessage;
        private TextView TextViewErrorMessage => _textViewErrorMessage ??
                                                 (_textViewErrorMessage = _rootView.FindViewById<TextView>(Resource.Id.discoverMerchantGeoFenceLandingFooterTextViewErrorInfo));

        private FloatingActionButton _floatingActionButtonRetry;
        private FloatingActionButton FloatingActionButtonRetry => _floatingActionButtonRetry ??
                                                                     (_floatingActionButtonRetry = _rootView.FindViewById<FloatingActionButton>(Resource.Id.discoverMerchantGeoFenceLandingFooterFloatingActionButtonRetry));
        #endregion
    }
}
