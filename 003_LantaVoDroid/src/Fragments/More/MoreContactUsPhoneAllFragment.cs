/*
 * Lists phone contacts by country in a ListView with a spacer header and a footer holding a
 * clickable link, and dials the entry the user taps. On resume it either fills the list from
 * countries the view model already holds, or runs InitCommand and fills the list when a
 * ContactCountries change arrives. IsBusy changes drive the loading indicator. Each fill builds a
 * new DynamicAdapter and stores the list in _allCountries, which the item-click handler indexes
 * with a one-row offset for the header. The header and footer are added once per ListView, however
 * often the list is refilled.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Svg.Platform;
using FFImageLoading.Views;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Fragments.More;
using LantaVo.Droid.Views;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreContactUsPhoneAllFragment : FragmentBase
    {
        MoreContactPhonePresentationViewModel _viewModel;

        #region fields

        /// <summary>
        /// Stored in OnCreateView and reused later to inflate the header, the footer and the rows,
        /// so none of those may run before OnCreateView.
        /// </summary>
        private LayoutInflater _inflater;
        private ListView _listViewContacts;
        /// <summary>
        /// The list most recently passed to PopulateList; item clicks index into it, so it must
        /// match the adapter's ItemsSource.
        /// </summary>
        private IList<ContactCountry> _allCountries;
        private DynamicAdapter<ContactCountry> _adapter;

        #endregion

        #region layout

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreContactPhonePresentationViewModel>();
            }
            _inflater = inflater;
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.more_contact_us_phone_all_list, container, false);
            }
            InitToolbar(Toolbar, Resources.GetString(Resource.String.MoreContactUsAllInternationalPhoneNumbersTitle), true);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are attached before InitCommand runs, so the property changes that the
            // command raises reach this fragment.
            RegisterEvents();
            // If HasItems reports loaded countries, the list is filled straight away instead of
            // loading again.
            if (_viewModel.ContactCountries.HasItems())
            {
                PopulateList(_viewModel.ContactCountries);
            }
            else
            {
                _viewModel.InitCommand.Execute();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            ListViewContacts.ItemClick += ListViewContactsOnItemClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewContacts.ItemClick -= ListViewContactsOnItemClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion

        #region eventhandler

        /// <summary>
        /// Only IsBusy and ContactCountries are handled; notifications for any other property are
        /// ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(MoreContactPhonePresentationViewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
                case nameof(MoreContactPhonePresentationViewModel.ContactCountries):
                    PopulateList(_viewModel.ContactCountries);
                    break;
            }
        }

        #endregion

        #region helper

        /// <summary>
        /// A new adapter is built on every call, replacing the one the ListView had before.
        /// </summary>
        private void PopulateList(IList<ContactCountry> contactCountries)
        {
            _allCountries = contactCountries;
            _adapter = new DynamicAdapter<ContactCountry>
            {
                ItemsSource = _allCountries,
                GetViewDelegate = GetViewDelegate
            };

            // These count checks keep headers and footers from stacking up when PopulateList runs
            // again, on a later resume or another ContactCountries change.
            if (ListViewContacts.HeaderViewsCount < 1)
            {
                ListViewContacts.AddHeaderView(_inflater.Inflate(Resource.Layout.list_spacing_header_item, null));
            }
            if (ListViewContacts.FooterViewsCount < 1)
            {
                SetListviewFooter();
            }

            // The adapter is set after the header and footer are added; older Android versions
            // require header views to be added before the adapter is set.
            ListViewContacts.Adapter = _adapter;
        }

        /// <summary>
        /// The footer text is partOne and partTwo joined by one space, and only partTwo becomes a
        /// clickable, underlined link.
        /// </summary>
        private void SetListviewFooter()
        {
            var footerView = _inflater.Inflate(Resource.Layout.more_contact_us_list_footer, null);
            var textViewDescription = footerView.FindViewById<TextView>(Resource.Id.TextViewDescription);

            var partOne = Resources.GetString(Resource.String.MoreContactUsFooterPleaseCheckPartOne)?.Trim();
            var partTwo = Resources.GetString(Resource.String.MoreContactUsFooterPleaseCheckPartTwo)?.Trim();
            var spannableString = new SpannableString($"{partOne} {partTwo}");
            var clickableSpan = new CustomClickableSpan
            {
                UnderlineText = true,
                Click = v => { _viewModel.ShowCyroNiaWebsiteCommand.Execute(); }
            };
            // The span starts just past partOne and the space. For example, if partOne is 12
            // characters and partTwo is 10, the span covers 13 to 23. ExclusiveExclusive keeps
            // text inserted at either edge out of the span.
            spannableString.SetSpan(clickableSpan, partOne.Length + 1, partOne.Length + 1 + partTwo.Length, SpanTypes.ExclusiveExclusive);
            textViewDescription.TextFormatted = spannableString;
            // LinkMovementMethod makes taps reach the ClickableSpan; without it the link is drawn
            // but does not respond.
            textViewDescription.MovementMethod = new LinkMovementMethod();

            ListViewContacts.AddFooterView(footerView);
        }

        /// <summary>
        /// A recycled view that is null or a TextView is replaced by a newly inflated row; any
        /// other recycled view is reused and its flag, country and number are overwritten.
        /// </summary>
        private View GetViewDelegate(int position, ContactCountry dataContext, View recycledView)
        {
            if (recycledView == null || recycledView is TextView)
            {
                recycledView = _inflater.Inflate(Resource.Layout.list_item_more_contact_us_phone_all, null);
            }

            var imageViewFlag = recycledView.FindViewById<ImageViewAsync>(Resource.Id.ImageViewFlag);
            // A blank country code gets the white placeholder; any other code gets the normal one.
            var placeholder = string.IsNullOrWhiteSpace(dataContext.CountryCode) ? "icon_flag_placeholder_white.png" : "icon_flag_placeholder.png";
            // The flag path is built from the lower-cased code, so "DE" loads CountryFlags/de.svg
            // from the app bundle. SvgDataResolver decodes the SVG, and the placeholder shows
            // while it loads.
            ImageService.Instance
                        .LoadFileFromApplicationBundle($"CountryFlags/{dataContext.CountryCode?.ToLower()}.svg")
                        .LoadingPlaceholder(placeholder, FFImageLoading.Work.ImageSource.ApplicationBundle)
                        .WithCustomDataResolver(new SvgDataResolver())
                        .Into(imageViewFlag);

            // The country name is trimmed before display; the phone number is shown as stored.
            string country = dataContext.Country?.Trim();
            recycledView.FindViewById<TextView>(Resource.Id.TextViewCountry).Text = country;
            recycledView.FindViewById<TextView>(Resource.Id.TextViewNumber).Text = dataContext.Phone;

            return recycledView;
        }

        #endregion

        #region events
        /// <summary>
        /// Position 0 is the header and positions 1 to Count map to indices 0 to Count-1, while the
        /// footer at Count+1 fails the check. With 3 countries, a tap at position 3 dials
        /// _allCountries[2], and a tap at position 4 does nothing.
        /// </summary>
        private void ListViewContactsOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            // -1 because of list header
            if (itemClickEventArgs.Position != 0 && itemClickEventArgs.Position <= _allCountries.Count)
            {
                _viewModel.DialCommand.Execute(_allCountries[itemClickEventArgs.Position-1]);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Looked up in _rootView on first read and cached afterwards.
        /// </summary>
        private ListView ListViewContacts => _listViewContacts ?? (_listViewContacts = _rootView.FindViewById<ListView>(Resource.Id.ListViewContacts));
        #endregion properties
    }
}
