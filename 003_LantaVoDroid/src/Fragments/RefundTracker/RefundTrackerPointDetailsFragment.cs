/*
 * Shows the details of one customs desk or refund shop, taken from a presentation view model that
 * the service locator resolves. Each OnResume subscribes to the toolbar, the two buttons and the
 * view model's PropertyChanged, then runs InitCommand. OnPause unsubscribes, so the handlers are
 * attached only while the fragment is resumed. When the view model raises a change for
 * CurrentPoint, HandlePointChange fills the title, name, address, opening hours and a list of
 * inflated information rows. The root view is inflated once and kept, so the cached view lookups
 * stay valid across view recreations.
 */
using System.Text;
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.RefundTracker
{
    public class RefundTrackerPointDetailsFragment : FragmentBase
    {
        private LayoutInflater _inflater;
        /// <summary>
        /// Resolved in the constructor. The map fragment resolves the same type, and whether both
        /// get one shared instance depends on the locator's registration.
        /// </summary>
        private readonly RefundTrackerPointDetailsPresentationViewModel _viewModel;
        private LinearLayout _linearLayoutInfos;
        private Button _buttonGetMeThere, _buttonViewOnMap;
        private TextView _textViewName, _textViewAddress, _textViewOpeningHours;
        private LinearLayout _linearLayoutOpeningTimes;

        private LinearLayout LinearLayoutInfos =>
            _linearLayoutInfos ?? (_linearLayoutInfos =
                _rootView.FindViewById<LinearLayout>(Resource.Id.linearLayout_Infos));

        private Button ButtonGetMeThere => _buttonGetMeThere ?? (_buttonGetMeThere =
                                               _rootView.FindViewById<Button>(Resource.Id.button_GetMeThere));

        private Button ButtonViewOnMap => _buttonViewOnMap ?? (_buttonViewOnMap =
                                              _rootView.FindViewById<Button>(Resource.Id.button_ViewOnMap));

        private TextView TextViewName => _textViewName ?? (_textViewName =
                                             _rootView.FindViewById<TextView>(Resource.Id.textView_Name));

        private TextView TextViewAddress => _textViewAddress ?? (_textViewAddress =
                                                _rootView.FindViewById<TextView>(Resource.Id.textView_Address));

        private TextView TextViewOpeningHours => _textViewOpeningHours ?? (_textViewOpeningHours =
                                                     _rootView.FindViewById<TextView>(Resource.Id
                                                         .textView_OpeningHours));

        private LinearLayout LinearLayoutOpeningTimes => _linearLayoutOpeningTimes ?? (_linearLayoutOpeningTimes =
                                                             _rootView.FindViewById<LinearLayout>(Resource.Id
                                                                 .linearLayout_OpeningTimes));

        public RefundTrackerPointDetailsFragment()
        {
            _viewModel = ServiceLocator.Current
                .GetInstance<RefundTrackerPointDetailsPresentationViewModel>();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            _inflater = inflater;
            // Returns the earlier inflated view when one exists, so a return to this screen reuses
            // it with its filled texts instead of inflating anew.
            return _rootView ?? (_rootView =
                       inflater.Inflate(Resource.Layout.frag_refundtracker_pointdetails, container, false));
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are hooked before InitCommand runs, so a CurrentPoint change raised during
            // that command already reaches HandlePointChange.
            RegisterEvents();

            // Shows a default Airport title until HandlePointChange sets the title from the actual
            // point type.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.Airport), true);

            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Must mirror RegisterEvents exactly. A handler left attached would fire while paused
            // and be added a second time on the next resume.
            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            ButtonGetMeThere.Click += ButtonGetMeThereOnClick;
            ButtonViewOnMap.Click += ButtonViewOnMapOnClick;

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            ButtonGetMeThere.Click -= ButtonGetMeThereOnClick;
            ButtonViewOnMap.Click -= ButtonViewOnMapOnClick;

            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ButtonViewOnMapOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ViewOnMapCommand.Execute();
        }

        private void ViewModelOnPropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // nameof yields just "CurrentPoint", the name the view model raises. Changes to
                // any other property are ignored.
                case nameof(_viewModel.CurrentPoint):
                    HandlePointChange(_viewModel.CurrentPoint);
                    break;
                default:
                    break;
            }
        }

        private void ButtonGetMeThereOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.GetMeThereCommand.Execute();
        }

        private void HandlePointChange(CustomsAndRefundPointBase currentPoint)
        {
            // A null point leaves whatever the screen showed before.
            if (currentPoint == null) return;

            // Any type other than CustomsDesk counts as a shop.
            var placeType = currentPoint is CustomsDesk
                ? Resources.GetString(Resource.String.Airport)
                : Resources.GetString(Resource.String.Shop);
            InitToolbar(Toolbar, placeType);

            // A non-empty AirportLocation takes precedence over LocationName as the displayed
            // name.
            if (string.IsNullOrEmpty(currentPoint.AirportLocation))
            {
                TextViewName.Text = currentPoint.LocationName;
            }
            else
            {
                TextViewName.Text = currentPoint.AirportLocation;
            }

            // Address parts are joined one per line.
            TextViewAddress.Text = string.Join(System.Environment.NewLine, currentPoint.Address);
            // The whole opening-times block is hidden when HasItems reports no entries, rather
            // than showing a bare heading.
            if (currentPoint.OpeningHours.HasItems())
            {
                TextViewOpeningHours.Text = CreateOpeningHoursText(currentPoint.OpeningHours);
                LinearLayoutOpeningTimes.Visibility = ViewStates.Visible;
            }
            else
            {
                LinearLayoutOpeningTimes.Visibility = ViewStates.Gone;
            }

            RenderInfos(currentPoint.Information);
        }

        private string CreateOpeningHoursText(ExtendedInformation[] openingHours)
        {
            StringBuilder sb = new StringBuilder();
            // For two entries this yields the OpeningHours string and a colon, then headline,
            // text, headline, text on separate lines. Trim removes the trailing newline.
            sb.Append(Resources.GetString(Resource.String.OpeningHours));
            sb.AppendLine(":");
            foreach (var openingHour in openingHours)
            {
                sb.AppendLine(openingHour.Headline);
                sb.AppendLine(openingHour.Text);
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// One inflated row per entry, added to linearLayout_Infos in array order. The rows of an
        /// earlier render go first: the kept root view still holds them when the screen comes back.
        /// </summary>
        private void RenderInfos(ExtendedInformation[] information)
        {
            LinearLayoutInfos.RemoveAllViews();
            // When HasItems reports no entries, the container stays empty after the clear above.
            if (information.HasItems())
            {
                foreach (var extendedInformation in information)
                {
                    // Inflated with a null parent, so the item layout's root layout parameters are
                    // not applied when AddView attaches it.
                    var view = _inflater.Inflate(Resource.Layout.frag_refundtracker_infoitem, null);
                    var tvHeadline = view.FindViewById<TextView>(Resource.Id.textViewHeadline);
                    var tvText = view.FindViewById<TextView>(Resource.Id.textViewText);
                    tvHeadline.Text = extendedInformation.Headline;
                    tvText.Text = extendedInformation.Text;

                    LinearLayoutInfos.AddView(view);
                }
            }
        }
    }
}
