/*
 * Shows destination information by country: a spinner of countries with flags, a header text, a
 * city image, a stack of headline and text blocks, and two buttons that run view model commands.
 * The view model and root view are created once; each OnResume subscribes to events and runs
 * InitCommand, and the results arrive through PropertyChanged. A PossibleCountries change rebuilds
 * the spinner and stores the list in _allPossibleCountries. A SelectedCountry change moves the
 * spinner and renders that country. IsBusy hides the content. A user pick in the spinner goes to
 * SelectCountryCommand; while the view model's own selection is applied, the spinner handler is
 * detached so it does not feed back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FFImageLoading.Svg.Platform;
using FFImageLoading.Views;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.More;
using LantaVo.Portable.Services;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Work;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreDestinationInfoFragment : FragmentBase
    {
        private MoreDestinationInfoPresentationViewModel _viewModel;
        /// <summary>
        /// The same list the spinner adapter shows, so spinner positions index straight into it; it
        /// is null until PossibleCountries is first handled.
        /// </summary>
        private IList<DestinationInfo> _allPossibleCountries;
        private LayoutInflater _inflater;
        private Spinner _spinnerCountrySelection;
        private ImageViewAsync _imageViewAsyncCity;
        private TextView _textViewHeaderText;
        private ScrollView _scrollViewContent;
        private LinearLayout _linearLayoutInfos;
        private Button _buttonTfProcess;
        private Button _buttonContact;

        /// <summary>
        /// Each lazy view property returns its cached field or looks the view up once in _rootView.
        /// </summary>
        private Spinner SpinnerCountrySelection => _spinnerCountrySelection
                                                   ?? (_spinnerCountrySelection =
                                                           _rootView.FindViewById<Spinner>(Resource.Id
                                                               .spinnerCountrySelection));

        private ImageViewAsync ImageViewAsyncCity => _imageViewAsyncCity
                                                     ?? (_imageViewAsyncCity =
                                                             _rootView.FindViewById<ImageViewAsync>(Resource.Id
                                                                 .imageViewAsyncCity));

        private TextView TextViewHeaderText
        {
            get
            {
                return _textViewHeaderText ?? (_textViewHeaderText = _rootView.FindViewById<TextView>(Resource.Id.textViewHeaderText));
            }
        }

        private ScrollView ScrollViewContent => _scrollViewContent
                                                ?? (_scrollViewContent =
                                                        _rootView.FindViewById<ScrollView>(Resource.Id
                                                            .scrollViewContent));

        private LinearLayout LinearLayoutInfos => _linearLayoutInfos
                                                  ?? (_linearLayoutInfos =
                                                          _rootView.FindViewById<LinearLayout>(Resource.Id
                                                              .linearLayoutInfos));

        private Button ButtonTfProcess => _buttonTfProcess
                                          ?? (_buttonTfProcess =
                                                  _rootView.FindViewById<Button>(Resource.Id.buttonTfProcess));

        private Button ButtonContact => _buttonContact
                                        ?? (_buttonContact =
                                                _rootView.FindViewById<Button>(Resource.Id.buttonContact));

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                // Resolved only once and kept across view re-creation.
                _viewModel = ServiceLocator.Current.GetInstance<MoreDestinationInfoPresentationViewModel>();
            }

            _inflater = inflater;

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.view_more_destination_info, container, false);
            }

            // The title comes from a string resource, unlike screens that take it from the view
            // model.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.landingPageMenuFeature1));
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            // Runs on every resume, with no check for data already loaded.
            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            SpinnerCountrySelection.ItemSelected += SpinnerCountrySelectionOnItemSelected;
            ButtonContact.Click += ButtonContactOnClick;
            ButtonTfProcess.Click += ButtonTfProcessOnClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            // Registered last, after the view handlers, and removed in the same set in
            // UnregisterEvents so handlers never stack.
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            SpinnerCountrySelection.ItemSelected -= SpinnerCountrySelectionOnItemSelected;
            ButtonContact.Click -= ButtonContactOnClick;
            ButtonTfProcess.Click -= ButtonTfProcessOnClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(_viewModel.IsBusy):
                    HandleIsBusy(_viewModel.IsBusy);
                    break; 
                case nameof(_viewModel.PossibleCountries):
                    HandlePossibleCountries(_viewModel.PossibleCountries);
                    break; 
                case nameof(_viewModel.SelectedCountry):
                    HandleSelectedCounty(_viewModel.SelectedCountry);
                    break;
            }
        }

        /// <summary>
        /// The spinner position comes from IndexOf, so the country must be an element of the list
        /// last given to HandlePossibleCountries. A null country leaves the content unchanged but
        /// still scrolls to the top.
        /// </summary>
        private void HandleSelectedCounty(DestinationInfo selectedCountry)
        {
            if (selectedCountry != null)
            {
                var selectedPosition = _allPossibleCountries.IndexOf(selectedCountry);

                // Detached around SetSelection so moving the spinner in code does not run
                // SelectCountryCommand again for the same country.
                SpinnerCountrySelection.ItemSelected -= SpinnerCountrySelectionOnItemSelected;
                SpinnerCountrySelection.SetSelection(selectedPosition, true);
                SpinnerCountrySelection.ItemSelected += SpinnerCountrySelectionOnItemSelected;

                TextViewHeaderText.Text = _viewModel.Title;
                RenderInfos(selectedCountry.Informations);

                // A blank URL clears the image with resource id 0 instead of keeping the previous
                // country's picture.
                if (string.IsNullOrWhiteSpace(selectedCountry?.ImageUrl))
                {
                    ImageViewAsyncCity.SetImageResource(0);
                }
                else
                {
                    ImageService.Instance.LoadUrl(selectedCountry.ImageUrl).Into(ImageViewAsyncCity);
                }
            }

            // Every selection starts the reader at the top of the content.
            ScrollViewContent.ScrollTo(0, 0);
        }

        /// <summary>
        /// The handler stays detached while the list and adapter are swapped, so it never indexes a
        /// list that does not match the adapter.
        /// </summary>
        private void HandlePossibleCountries(IList<DestinationInfo> possibleCountries)
        {
            SpinnerCountrySelection.ItemSelected -= SpinnerCountrySelectionOnItemSelected;

            _allPossibleCountries = possibleCountries;
            var countryListAdapter = new DynamicAdapter<DestinationInfo>
            {
                ItemsSource = _allPossibleCountries,
                GetViewDelegate = GetViewDelegate
            };


            SpinnerCountrySelection.Adapter = countryListAdapter;

            SpinnerCountrySelection.ItemSelected += SpinnerCountrySelectionOnItemSelected;
        }

        /// <summary>
        /// A new image view is created for each call and replaces the frame's contents, so a
        /// recycled row never keeps the previous country's flag. The flag path is built from the
        /// lowercased country code; for example, "FR" gives "CountryFlags/fr.svg". A bundled
        /// placeholder shows while the image loads.
        /// </summary>
        private View GetViewDelegate(int position, DestinationInfo dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.view_more_destination_info_dropdown, null);
            }

            var frameLayoutCityFlag = recycledView.FindViewById<FrameLayout>(Resource.Id.frameLayoutCityFlag);

            var imageViewAsyncCityFlag = new ImageViewAsync(Activity);
            imageViewAsyncCityFlag.SetScaleType(ImageView.ScaleType.FitXy);
            ImageService.Instance.LoadFileFromApplicationBundle($"CountryFlags/{dataContext.CountryCode.ToLower()}.svg")
                .LoadingPlaceholder("icon_flag_placeholder.png", ImageSource.ApplicationBundle)
                .WithCustomDataResolver(new SvgDataResolver(0, 0))
                .Into(imageViewAsyncCityFlag);

            frameLayoutCityFlag.RemoveAllViews();
            frameLayoutCityFlag.AddView(imageViewAsyncCityFlag);

            recycledView.FindViewById<TextView>(Resource.Id.textViewCountryName).Text = dataContext.Country;

            return recycledView;
        }

        /// <summary>
        /// Clears the earlier blocks first, then inflates one item view per entry in order; a null
        /// or empty list leaves the section empty.
        /// </summary>
        private void RenderInfos(List<ExtendedInformation> information)
        {

            LinearLayoutInfos.RemoveAllViews();
            if (information.HasItems())
            {
                foreach (var info in information)
                {
                    var infoView = _inflater.Inflate(Resource.Layout.view_more_destination_info_item, null);
                    var textViewHeadline = infoView.FindViewById<TextView>(Resource.Id.textViewHeadline);
                    textViewHeadline.Text = info.Headline;
                    var textViewText = infoView.FindViewById<TextView>(Resource.Id.textViewText);
                    textViewText.Text = info.Text;

                    LinearLayoutInfos.AddView(infoView);
                }
            }
        }

        private void HandleIsBusy(bool isBusy)
        {
            // Invisible rather than Gone, so the content keeps its layout space while loading.
            ScrollViewContent.Visibility = isBusy ? ViewStates.Invisible : ViewStates.Visible;
            HandleLoadingIndicator(isBusy);
        }

        private void ButtonTfProcessOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowLantaVoProcessInfoCommand.Execute();
        }

        private void ButtonContactOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowContacUsCommand.Execute();
        }

        /// <summary>
        /// The spinner position is used directly as an index into _allPossibleCountries, which
        /// matches the adapter's items.
        /// </summary>
        private void SpinnerCountrySelectionOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            var selectedTimeZoneInfo = _allPossibleCountries[itemSelectedEventArgs.Position];
            _viewModel.SelectCountryCommand.Execute(selectedTimeZoneInfo);
        }
    }
}
