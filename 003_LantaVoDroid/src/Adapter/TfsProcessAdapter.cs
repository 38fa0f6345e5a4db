/*
 * Supplies three tutorial pages to a ViewPager, using the PagerAdapter overloads that take a View
 * container. Only the count of the source list is read, and each position maps to a fixed layout.
 * The inflated view is added to the pager and returned as the page key. The same view is removed
 * on destroy.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using LantaVo.Droid.Utils;
using System.Linq.Expressions;
using Android.Support.V4.View;
using LantaVo.Portable.Utilities;
using Android.Widget;
using Android.Runtime;
using Android.Content.Res;

namespace LantaVo.Droid.Adapter
{
    public class TfsProcessAdapter : PagerAdapter
    {
        #region Private Fields

        private Context context;

        private readonly LayoutInflater _layoutInflater;
        private readonly List<int> _source;

        #endregion

        #region Constructors

        public TfsProcessAdapter(Context context, LayoutInflater layoutInflater, List<int> source)
        {
            this.context = context;

            _layoutInflater = layoutInflater;

            _source = source;
        }

        #endregion

        #region Overrided Members

        public override int Count => _source.Count;

        /// <summary>
        /// Overload taking a View rather than a ViewGroup, which is then cast to ViewPager.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
        {
            Android.Views.View inflatedView = null;

            // The page order differs from the layout names: 0 shows "two", 1 shows "three" and 2
            // shows "one". Positions beyond 2 assign no view.
            switch (position)
            {
                case 0:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_tfs_tutorial_two, null);
                    break;
                case 1:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_tfs_tutorial_three, null);
                    break;
                case 2:
                    inflatedView = _layoutInflater.Inflate(Resource.Layout.layout_tfs_tutorial_one, null);
                    break;
            }

            // The page has to be added to the pager here for the pager to display it.
            container.JavaCast<ViewPager>().AddView(inflatedView);

            return inflatedView;
        }

        public override void DestroyItem(Android.Views.View container, int position, Java.Lang.Object view)
        {
            // Removes exactly the view that was returned as the key for this page.
            container.JavaCast<ViewPager>().RemoveView(view as Android.Views.View);
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj)
        {
            // The key is the view itself, so a reference comparison matches page to view.
            return view == obj;
        }

		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
			// No page shows a title.
			return new Java.Lang.String(string.Empty);
        }

        #endregion
    }
}
