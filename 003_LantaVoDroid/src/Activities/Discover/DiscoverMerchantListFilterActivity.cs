/*
 * Shows the discover category filter as a list plus an "all" button, and writes the choice into
 * the shared merchant-list view model before closing. Each resume rebuilds the list from the view
 * model's FilterCategories and marks the current ActiveFilter. The active filter is shown as a
 * checked row when it is found, otherwise as a check icon on the all button. Picking a row sets
 * that category and picking all sets the empty string; both then leave the screen. Views are
 * looked up on first use and cached in fields.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Discover;

namespace LantaVo.Droid.Activities.Discover
{
    [Activity]
    public class DiscoverMerchantListFilterActivity : ActivityBase
    {
        /// <summary>
        /// Resolved once in the constructor. The same instance supplies the categories and receives
        /// the chosen filter through SetFilterCommand.
        /// </summary>
        readonly DiscoverMerchantListPresentationViewModel _viewModel;
        /// <summary>
        /// List copy of the categories shown, used to map a clicked row position back to its text
        /// and to find the active filter's index.
        /// </summary>
        List<string> _categories;

        Toolbar _toolbar;
        ImageButton _imageButtonClose;
        Button _buttonAll;
        ListView _listViewCategory;

        public DiscoverMerchantListFilterActivity()
        {
            _viewModel = ServiceLocator.Current.GetInstance<DiscoverMerchantListPresentationViewModel>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.view_filter_shop_category);
            Toolbar.Title = Resources.GetString(Resource.String.shop_category_title);
        }

        protected override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            InitView(_viewModel.FilterCategories, _viewModel.ActiveFilter);
        }

        void InitView(string[] filterCategories, string activeFilter)
        {
            _categories = filterCategories.ToList();
            ListViewCategory.Adapter = new DynamicAdapter<string>
            {
                ItemsSource = filterCategories,
                GetViewDelegate = GetViewDelegate
            };

            // IndexOf returns -1 when the active filter matches no category, and that case is
            // shown as "all" selected. For example, an empty filter set by the all button lands
            // here unless some category is itself empty.
            var activeIndex = _categories.IndexOf(activeFilter);
            if (activeIndex < 0)
            {
                ButtonAll.SetCompoundDrawablesWithIntrinsicBounds(null, null, 
                Resources.GetDrawable(Resource.Drawable.main_ic_check, Theme), null);

                return;
            }

            ButtonAll.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            ListViewCategory.SetItemChecked(activeIndex, true);

        }

        /// <summary>
        /// Reuses the recycled row when the list passes one in and inflates item_modal_category
        /// only for new rows. Either way the row's main text is set to the category.
        /// </summary>
        View GetViewDelegate(int position, string dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = LayoutInflater.Inflate(Resource.Layout.item_modal_category, null);
            }

            var txtMain = recycledView.FindViewById<TextView>(Resource.Id.textViewMain);
            txtMain.Text = dataContext;

            return recycledView;
        }

        protected override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            ImageButtonClose.Click += ImageButtonCloseOnClick;
            ButtonAll.Click += ButtonAllOnClick;
            ListViewCategory.ItemClick += ListViewCategoryOnItemClick;
        }

        protected override void UnregisterEvents()
        {
            ImageButtonClose.Click -= ImageButtonCloseOnClick;
            ButtonAll.Click -= ButtonAllOnClick;
            ListViewCategory.ItemClick -= ListViewCategoryOnItemClick;
        }

        void ListViewCategoryOnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
            ButtonAll.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            // The click position indexes _categories, which was built from the same array the
            // adapter shows, so row 2 maps to the third category.
            _viewModel.SetFilterCommand.Execute(_categories[itemClickEventArgs.Position]);
            OnBackPressed();
        }

        void ButtonAllOnClick(object sender, System.EventArgs eventArgs)
        {
            // Unchecks whichever row is currently checked before the check icon moves to the all
            // button.
            ListViewCategory.SetItemChecked(ListViewCategory.CheckedItemPosition, false);
            ButtonAll.SetCompoundDrawablesWithIntrinsicBounds(null, null,
                Resources.GetDrawable(Resource.Drawable.main_ic_check, Theme), null);

            // The empty string is the filter value this screen uses for all categories.
            _viewModel.SetFilterCommand.Execute(string.Empty);
            OnBackPressed();
        }

        void ImageButtonCloseOnClick(object sender, System.EventArgs eventArgs)
        {
            OnBackPressed();
        }

        Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_main));
        ImageButton ImageButtonClose => _imageButtonClose ?? (_imageButtonClose = FindViewById<ImageButton>(Resource.Id.imageButtonClose));
        Button ButtonAll => _buttonAll ?? (_buttonAll = FindViewById<Button>(Resource.Id.buttonAll));
        ListView ListViewCategory => _listViewCategory ?? (_listViewCategory = FindViewById<ListView>(Resource.Id.listViewCategory));
    }
}
