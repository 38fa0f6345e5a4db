/*
 * Shows the questions of the view model's SelectedFaqSection as a tappable list and passes the
 * tapped Faq to SelectFaqCommand. The view model is resolved from the service locator once, and
 * the root view is inflated once and reused when the view is created again. OnResume subscribes
 * the list and toolbar handlers and fills the list; OnPause removes those handlers, so they are
 * attached only while the fragment is resumed.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Common;
using LantaVo.Portable.More;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreFaqQuestionsFragment : FragmentBase
    {
        ListView _listViewContent;
        MoreFaqPresentationViewModel _viewModel;
        LayoutInflater _inflater;
        List<Faq> _allQuestions;

        /// <summary>
        /// Looks up and caches the list view on first use; it reads _rootView, so it only works
        /// after OnCreateView has inflated it.
        /// </summary>
        ListView ListViewContent => _listViewContent ?? (_listViewContent = _rootView.FindViewById<ListView>(Resource.Id.list_content));

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Resolved only on the first call, so the same view model is kept when the view is
            // recreated.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreFaqPresentationViewModel>();
            }

            _inflater = inflater;

            // Inflated once with attachToRoot false; later calls hand back the same view instead
            // of inflating a new one.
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
            // The list is filled only when a section is selected and it has FAQs; otherwise the
            // list keeps whatever adapter it had before.
            if (_viewModel.SelectedFaqSection != null && _viewModel.SelectedFaqSection.FAQs.HasItems())
            {
                PopulateList(_viewModel.SelectedFaqSection.FAQs);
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
        }

        protected override void UnregisterEvents()
        {
            ListViewContent.ItemClick -= ListViewContentOnItemClick;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
        }

        void ListViewContentOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The position indexes _allQuestions, which is the same list the adapter shows,
            // because PopulateList sets both together.
            _viewModel.SelectFaqCommand.Execute(_allQuestions[e.Position]);
        }

        void PopulateList(List<Faq> faqSectionsQuestions)
        {
            // Kept in a field so the click handler resolves a row position against the list the
            // adapter was built from.
            _allQuestions = faqSectionsQuestions;

            ListViewContent.Adapter = new DynamicAdapter<Faq>
            {
                ItemsSource = _allQuestions,
                GetViewDelegate = GetViewDelegate
            };
        }

        View GetViewDelegate(int position, Faq dataContext, View recycledView)
        {
            // A recycled row is reused, and a new one is inflated only when the adapter has none
            // to offer.
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.element_text, null);
            }

            recycledView.FindViewById<TextView>(Resource.Id.text_item).Text = dataContext.Question;

            return recycledView;
        }
    }
}
