/*
 * Shows the merchant held in the view model's CurrentMerchant: its name, top brands, address and
 * phone. The toolbar has back navigation, and buttons and cards are wired to view-model commands.
 * OnResume attaches the handlers, sets up the toolbar and then runs InitCommand, and OnPause
 * detaches the handlers. The views are filled only when a PropertyChanged for CurrentMerchant
 * arrives while the handlers are attached, through HandlePointChange. Views are found lazily in
 * the root view and cached.
 */
namespace LantaVo.Droid.Fragments.Discover
{
    using System;
    using Android.OS;
    using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Widget;
    using LantaVo.Droid.Activities;
    using LantaVo.Portable.Common;
    using LantaVo.Portable.Discover;
    using LantaVo.Portable.Models.Discover;
    using CommonServiceLocator;
    using Environment = System.Environment;
    using Toolbar = Android.Widget.Toolbar;
    using Resource = LantaVo.Droid.Resource;

    public class DiscoverMerchantDetailsFragment : FragmentBase
    {
        /// <summary>
        /// Resolved from the service locator on the first OnCreateView and kept for the fragment's
        /// lifetime.
        /// </summary>
        private DiscoverMerchantDetailsPresentationViewModel _viewModel;
        private Toolbar _toolbar;
        private TextView _textViewName;
        private TextView _textViewTopBrands;
        private TextView _textViewAddress;
        private TextView _textViewContactHeader;
        private Button _buttonViewOnMap;
        private Button _buttonCallMerchant;
        private CardView _cardViewDestinationInfo;
        private CardView _cardViewRefundCalculator;
        private Button _buttonGetMeThere;
        public DiscoverMerchantDetailsFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantDetailsPresentationViewModel>();
            }

            // Inflated once; later calls return the same view with the values it last showed.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.FragmentDiscoverMerchantDetails, container, false);
            }

            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are attached before InitCommand, so a CurrentMerchant change raised while
            // the command runs already fills the views.
            RegisterEvents();
            // The title comes from a string resource; setBacknavigation shows the navigation icon,
            // whose taps go to ToolbarOnNavigationOnClick.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.DiscoverMerchantDetailsToolbarTitle), setBacknavigation: true);
            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        /// <summary>
        /// Each subscription here is matched by a removal in UnregisterEvents, so pausing and
        /// resuming does not add duplicate handlers.
        /// </summary>
        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            ButtonGetMeThere.Click += ButtonGetMeThereOnClick;
            ButtonViewOnMap.Click += ButtonViewOnMapOnClick;
            ButtonCallMerchant.Click += ButtonCallMerchantOnClick;
            CardViewDestinationInfo.Click += CardViewDestinationInfoOnClick;
            // The refund calculator card uses the handler named CardViewRefundPointsOnClick, which
            // runs ShowRefundCalculatorCommand.
            CardViewRefundCalculator.Click += CardViewRefundPointsOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            ButtonGetMeThere.Click -= ButtonGetMeThereOnClick;
            ButtonViewOnMap.Click -= ButtonViewOnMapOnClick;
            ButtonCallMerchant.Click -= ButtonCallMerchantOnClick;
            CardViewDestinationInfo.Click -= CardViewDestinationInfoOnClick;
            CardViewRefundCalculator.Click -= CardViewRefundPointsOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void CardViewRefundPointsOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowRefundCalculatorCommand.Execute();
        }

        private void CardViewDestinationInfoOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowDestinationInfoCommand.Execute();
        }

        private void ButtonCallMerchantOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ContactMerchantCommand.Execute();
        }

        private void ButtonViewOnMapOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ViewOnMapCommand.Execute();
        }

        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only CurrentMerchant is handled; other property names are ignored.
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "CurrentMerchant":
                    HandlePointChange(_viewModel.CurrentMerchant);
                    break;
            }
        }

        private void ButtonGetMeThereOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.GetMeThereCommand.Execute();
        }


        /// <summary>
        /// A null merchant changes nothing, so the views keep whatever they showed before.
        /// </summary>
        private void HandlePointChange(DiscoverMerchant currentMerchant)
        {
            if (currentMerchant != null)
            {
                TextViewName.Text = currentMerchant.MerchantName;

                // A null or empty TopBrands hides the view; otherwise its text is set. A non-empty
                // brand string is shown even if it holds only spaces, unlike the phone check
                // below.
                if (string.IsNullOrEmpty(currentMerchant.TopBrands))
                {
                    TextViewTopBrands.Visibility = ViewStates.Gone;
                }
                else
                {
                    TextViewTopBrands.Text = currentMerchant.TopBrands;
                }

                // Each element of Address goes on its own line, so two elements such as a street
                // and a city give two lines.
                TextViewAddress.Text = string.Join(Environment.NewLine, currentMerchant.Address);

                // A null, empty or whitespace-only phone hides both the contact header and the
                // call button. Otherwise both are made visible and the button shows the number,
                // which ContactMerchantCommand handles on tap.
                if (string.IsNullOrWhiteSpace(currentMerchant.Phone))
                {
                    TextViewContactHeader.Visibility = ViewStates.Gone;
                    ButtonCallMerchant.Visibility = ViewStates.Gone;
                }
                else
                {
                    TextViewContactHeader.Visibility = ViewStates.Visible;
                    ButtonCallMerchant.Visibility = ViewStates.Visible;
                    ButtonCallMerchant.Text = currentMerchant.Phone;
                }
            }
        }

        /// <summary>
        /// Unlike the other views, the toolbar uses the shared Toolbar id rather than a
        /// screen-specific one.
        /// </summary>
        private Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.Toolbar));

        private TextView TextViewName => _textViewName ?? (_textViewName = _rootView.FindViewById<TextView>(Resource.Id.DiscoverMerchantDetailsTextViewName));

        private TextView TextViewTopBrands => _textViewTopBrands ?? (_textViewTopBrands = _rootView.FindViewById<TextView>(Resource.Id.DiscoverMerchantDetailsTextViewTopBrands));

        private TextView TextViewAddress => _textViewAddress ?? (_textViewAddress = _rootView.FindViewById<TextView>(Resource.Id.DiscoverMerchantDetailsTextViewAddress));

        private TextView TextViewContactHeader => _textViewContactHeader ?? (_textViewContactHeader = _rootView.FindViewById<TextView>(Resource.Id.DiscoverMerchantDetailsTextViewContactHeader));

        private Button ButtonViewOnMap => _buttonViewOnMap ?? (_buttonViewOnMap = _rootView.FindViewById<Button>(Resource.Id.DiscoverMerchantDetailsButtonViewOnMap));

        private Button ButtonCallMerchant => _buttonCallMerchant ?? (_buttonCallMerchant = _rootView.FindViewById<Button>(Resource.Id.DiscoverMerchantDetailsButtonCallMerchant));

        private CardView CardViewDestinationInfo => _cardViewDestinationInfo ?? (_cardViewDestinationInfo = _rootView.FindViewById<CardView>(Resource.Id.DiscoverMerchantDetailsViewDestinationInfo));

        private CardView CardViewRefundCalculator => _cardViewRefundCalculator ?? (_cardViewRefundCalculator = _rootView.FindViewById<CardView>(Resource.Id.DiscoverMerchantDetailsViewRefundCalc));

        private Button ButtonGetMeThere => _buttonGetMeThere ?? (_buttonGetMeThere = _rootView.FindViewById<Button>(Resource.Id.DiscoverMerchantDetailsButtonGetMeThere));
    }
}
