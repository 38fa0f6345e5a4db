/*
 * Shows the more section's processing info as a three-page swipe view with a dot indicator and a
 * back toolbar. Pages are set up once on create by TfsProcessAdapter from the entries 0, 1 and 2.
 * The indicator is bound to the pager after the adapter is set. The view model's init runs on each
 * resume, and its cleanup runs when back is pressed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using Com.Viewpagerindicator;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;

namespace LantaVo.Droid.Activities.More
{
    [Activity]
    public class MoreTfsProcessingInfoActivity : ActivityBase
    {
        MoreTFSProcessInfoPresentationViewModel _viewModel;

        Toolbar _toolbar;

        ViewPager _viewPagerTfsProcess;
        CirclePageIndicator _circlePageIndicatorTfsProcess;

        Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_main));

        ViewPager ViewPagerTfsProcess => _viewPagerTfsProcess ?? (_viewPagerTfsProcess = FindViewById<ViewPager>(Resource.Id.viewPagerTfsProcess));
        CirclePageIndicator CirclePageIndicatorTfsProcess => _circlePageIndicatorTfsProcess ?? (_circlePageIndicatorTfsProcess = FindViewById<CirclePageIndicator>(Resource.Id.circlePageIndicatorTfsProcess));

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_more_tfs_process_info);

            // Resolved only while the field is still unset.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreTFSProcessInfoPresentationViewModel>();
            }

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.more_tfs_process_title));

            ViewPagerTfsProcess.Adapter = new TfsProcessAdapter(
                this,
                LayoutInflater,
                new List<int>
                {
                    0,
                    1,
                    2
                });

            // Bound after the adapter is assigned, because the indicator reads the pager's adapter
            // when it is attached.
            CirclePageIndicatorTfsProcess.SetViewPager(ViewPagerTfsProcess);
        }

        protected override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            _viewModel.InitCommand.Execute();
        }

        protected override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        public override void OnBackPressed()
        {
            // Cleanup follows the base back handling, so the view model is reset whenever this
            // screen is left with back.
            base.OnBackPressed();
            _viewModel.CleanUpCommand.Execute();
        }

        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
        }
    }
}
