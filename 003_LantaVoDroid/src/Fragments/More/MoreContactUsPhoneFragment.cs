/*
 * Shows an international support number and an optional local one, each tappable to dial, plus an
 * entry that opens the worldwide list. Every resume subscribes to the view model and then runs
 * InitCommand, and the InternationalContact and LocalContact changes it raises fill the text
 * views. IsBusy changes drive the loading indicator. The local block is hidden whenever
 * LocalContact is null, and taps on it are ignored in that case. Views are found lazily from
 * _rootView, so they must not be used before OnCreateView.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreContactUsPhoneFragment : FragmentBase
    {
        /// <summary>
        /// Resolved together with the resource service on the first OnCreateView and kept for the
        /// fragment's lifetime.
        /// </summary>
        private MoreContactPhonePresentationViewModel _viewModel;
        private IResourceService _resourceService;

        #region fields

        private LinearLayout _linearLayoutInternationalNumber;
        private LinearLayout _linearLayoutLocalNumber;
        private LinearLayout _linearLayoutWorldwideNumbers;
        private TextView _textViewLocalNumberHeader;
        private TextView _textViewLocalNumber;
        private TextView _textViewInternationalNumberHeader;
        private TextView _textViewInternationalNumber;
        private RelativeLayout _relativeLayoutLocalNumber;
        #endregion

        #region layout
  
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreContactPhonePresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            // The root view is inflated only once; later calls return the same view, so the cached
            // view fields stay valid.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.more_contact_us_phone, container, false);
            }
            InitToolbar(Toolbar, Resources.GetString(Resource.String.MoreContactUsPhoneTitle), true);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // InitCommand runs on every resume, after RegisterEvents, so the contact fields are
            // reloaded and their notifications reach ViewModelOnPropertyChanged.
            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Removes the view model subscription, so a paused fragment does not update its views
            // from later property changes.
            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            LinearLayoutInternationalNumber.Click += LinearLayoutInternationalNumberOnClick;
            LinearLayoutLocalNumber.Click += LinearLayoutLocalNumberOnClick;
            LinearLayoutWorldwideNumbers.Click += LinearLayoutWorldwideNumbersOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            LinearLayoutInternationalNumber.Click -= LinearLayoutInternationalNumberOnClick;
            LinearLayoutLocalNumber.Click -= LinearLayoutLocalNumberOnClick;
            LinearLayoutWorldwideNumbers.Click -= LinearLayoutWorldwideNumbersOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion layout

        #region eventhandler

        /// <summary>
        /// Only IsBusy, InternationalContact and LocalContact are handled; any other property name
        /// is ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(MoreContactPhonePresentationViewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
                case nameof(MoreContactPhonePresentationViewModel.InternationalContact):
                    SetInternationalNumber(_viewModel.InternationalContact);
                    break;
                case nameof(MoreContactPhonePresentationViewModel.LocalContact):
                    SetLocalContactNumber(_viewModel.LocalContact);
                    break;
            }
        }

        /// <summary>
        /// A null contact leaves both text views empty, because the null-conditional reads yield
        /// null.
        /// </summary>
        private void SetInternationalNumber(Portable.Models.More.ContactCountry internationalContact)
        {
            TextViewInternationalNumberHeader.Text = internationalContact?.Country;
            TextViewInternationalNumber.Text = internationalContact?.Phone;
        }

        /// <summary>
        /// With a local contact, the block is shown and its header is formatted from the
        /// "MoreContactsPhoneLabelLocalNumberHeader" resource string, using the country as the
        /// format argument. Without one, the block is removed from the layout.
        /// </summary>
        private void SetLocalContactNumber(Portable.Models.More.ContactCountry localContact)
        {
            if (localContact != null)
            {
                RelativeLayoutLocalNumber.Visibility = ViewStates.Visible;
                TextViewLocalNumberHeader.Text = string.Format(_resourceService.GetString("MoreContactsPhoneLabelLocalNumberHeader"), localContact.Country);
                TextViewLocalNumber.Text = localContact.Phone;
            }
            else
            {
                RelativeLayoutLocalNumber.Visibility = ViewStates.Gone;
            }
        }

        private void LinearLayoutInternationalNumberOnClick(object sender, System.EventArgs eventArgs) => _viewModel.DialCommand.Execute(_viewModel.InternationalContact);

        /// <summary>
        /// This check keeps DialCommand from getting a null contact before a local contact has
        /// loaded.
        /// </summary>
        private void LinearLayoutLocalNumberOnClick(object sender, System.EventArgs eventArgs)
        {
            if (_viewModel.LocalContact != null)
            {
                _viewModel.DialCommand.Execute(_viewModel.LocalContact);
            }
        }

        /// <summary>
        /// Hands navigation to the worldwide number list over to the view model's command.
        /// </summary>
        private void LinearLayoutWorldwideNumbersOnClick(object sender, System.EventArgs eventArgs) => _viewModel.ShowWorldwideNumbersCommand.Execute();
        #endregion

        #region properties

        /// <summary>
        /// Each property finds its view in _rootView on first read and caches it in its backing
        /// field.
        /// </summary>
        private LinearLayout LinearLayoutInternationalNumber => _linearLayoutInternationalNumber ?? (_linearLayoutInternationalNumber = _rootView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutInternationalNumber));
        private LinearLayout LinearLayoutLocalNumber => _linearLayoutLocalNumber ?? (_linearLayoutLocalNumber = _rootView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutLocalNumber));
        private LinearLayout LinearLayoutWorldwideNumbers => _linearLayoutWorldwideNumbers ?? (_linearLayoutWorldwideNumbers = _rootView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutWorldwideNumbers));
        private TextView TextViewLocalNumberHeader => _textViewLocalNumberHeader ?? (_textViewLocalNumberHeader = _rootView.FindViewById<TextView>(Resource.Id.TextViewLocalNumberHeader));
        private TextView TextViewLocalNumber => _textViewLocalNumber ?? (_textViewLocalNumber = _rootView.FindViewById<TextView>(Resource.Id.TextViewLocalNumber));
        private TextView TextViewInternationalNumberHeader => _textViewInternationalNumberHeader ?? (_textViewInternationalNumberHeader = _rootView.FindViewById<TextView>(Resource.Id.TextViewInternationalNumberHeader));
        private TextView TextViewInternationalNumber => _textViewInternationalNumber ?? (_textViewInternationalNumber = _rootView.FindViewById<TextView>(Resource.Id.TextViewInternationalNumber));
        private RelativeLayout RelativeLayoutLocalNumber => _relativeLayoutLocalNumber ?? (_relativeLayoutLocalNumber = _rootView.FindViewById<RelativeLayout>(Resource.Id.RelativeLayoutLocalNumber));
        #endregion
    }
}
