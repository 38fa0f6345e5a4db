/*
 * Lists the FAQ sections from MoreFaqPresentationViewModel and sends the tapped section to
 * SelectFaqSectionCommand. On resume it shows the sections the view model already holds, or
 * otherwise runs InitCommand and waits for PropertyChanged to report FaqSections. The same
 * PropertyChanged handler shows or hides the loading indicator when IsBusy changes. The list,
 * toolbar and view-model handlers are attached in OnResume and detached in OnPause, so changes
 * that arrive while the fragment is paused are not applied, and the next resume reads the view
 * model again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.More;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreFaqSectionsFragment : FragmentBase
    {
        ListView _listViewContent;
        MoreFaqPresentationViewModel _viewModel;
        LayoutInflater _inflater;
        IList<FaqSection> _allSections;

        /// <summary>
        /// Cached lookup of the list inside _rootView; valid only once OnCreateView has set
        /// _rootView.
        /// </summary>
        ListView ListViewContent => _listViewContent ?? (_listViewContent = _rootView.FindViewById<ListView>(Resource.Id.list_content));

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view model is resolved once and kept across view recreation; the root view below
            // is likewise inflated only once.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreFaqPresentationViewModel>();
            }
            _inflater = inflater;

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.component_list, container, false);
            }

            InitToolbar(Toolbar, Resources.GetString(Resource.String.more_faq_toolbar), true);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // Sections loaded on an earlier visit are shown straight away without running
            // InitCommand again.
            if (_viewModel.FaqSections.HasItems())
            {
                PopulateList(_viewModel.FaqSections);
            }
            else
            {
                // With no sections yet, loading is started here; the result reaches the list
                // through ViewModelOnPropertyChanged, which RegisterEvents hooked up just before.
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
            ListViewContent.ItemClick += ListViewContentOnItemClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            // The property-change subscription is what delivers loaded sections and busy state, so
            // it must be in place before InitCommand runs in OnResume.
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ListViewContent.ItemClick -= ListViewContentOnItemClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        void ListViewContentOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            // The click position is mapped through _allSections, the same list the current adapter
            // was built from.
            _viewModel.SelectFaqSectionCommand.Execute(_allSections[itemClickEventArgs.Position]);
        }

        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only IsBusy and FaqSections are handled; notifications for any other property name
            // are ignored.
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
                // Each FaqSections notification rebuilds the adapter from the current value.
                case nameof(_viewModel.FaqSections):
                    PopulateList(_viewModel.FaqSections);
                    break;
            }
        }

        void PopulateList(IList<FaqSection> faqSections)
        {
            // Stored so a row position from a click resolves against exactly the list being
            // displayed.
            _allSections = faqSections;

            ListViewContent.Adapter = new DynamicAdapter<FaqSection>
            {
                ItemsSource = _allSections,
                GetViewDelegate = GetViewDelegate
            };
        }

        /// <summary>
        /// Binds one section row: reuses the recycled view when given one, otherwise inflates the
        /// text element, then shows the section's FAQSection text.
        /// </summary>
        View GetViewDelegate(int position, FaqSection dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.element_text, null);
            }

            recycledView.FindViewById<TextView>(Resource.Id.text_item).Text = dataContext.FAQSection;

            return recycledView;
        }
    }
}
